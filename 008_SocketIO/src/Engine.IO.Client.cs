// Stand-in for the namespaces Engine and Engine.IO.Client that IO.cs names in its usings (no type of them is used; io/socket/engineio/client is bound as EngineIO.Client in 002).
namespace Engine.IO.Client { }
