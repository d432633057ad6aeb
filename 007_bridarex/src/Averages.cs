/*
 * Stores an up and a down float average, set once by the constructor and afterwards only read
 * through the two getters.
 */
namespace bridarex
{
    class Averages
    {
        private float avgUp;
        private float avgDown;

        public Averages(float up, float down)
        {
            this.avgDown = down;
            this.avgUp = up;
        }

        public float getAvgUp() { 
            return avgUp;
        }

        public float getAvgDown() {
            return avgDown;
        }
    }
}
