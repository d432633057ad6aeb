using System;
using Android.Runtime;
using Java.Interop;

namespace SocketIO.Parsers {
    /// <java-name>io/socket/parser/Parser$Decoder</java-name>
    [global::Android.Runtime.Register ("io/socket/parser/Parser$Decoder", "", "SocketIO.Parsers.IParserDecoderInvoker")]
    public interface IParserDecoder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
                        
        /// <java-name>onDecoded</java-name>
        [global::Android.Runtime.Register ("onDecoded", "(Lio/socket/parser/Parser$Decoder$Callback;)V", "GetOnDecoded_Lio_socket_parser_Parser_Decoder_Callback_Handler:SocketIO.Parsers.IParserDecoderInvoker, Socket.IO.Client")]
        void OnDecoded (global::SocketIO.Parsers.IParserDecoderCallback? p0);
        
        /// <java-name>add</java-name>
        [global::Android.Runtime.Register ("add", "(Ljava/lang/String;)V", "GetAdd_Ljava_lang_String_Handler:SocketIO.Parsers.IParserDecoderInvoker, Socket.IO.Client")]
        void Add (string? p0);
        
        /// <java-name>add</java-name>
        [global::Android.Runtime.Register ("add", "([B)V", "GetAdd_arrayBHandler:SocketIO.Parsers.IParserDecoderInvoker, Socket.IO.Client")]
        void Add (byte[]? p0);
        
        /// <java-name>destroy</java-name>
        [global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler:SocketIO.Parsers.IParserDecoderInvoker, Socket.IO.Client")]
        void Destroy ();
        
    }

    /// <java-name>io/socket/parser/Parser$Decoder$Callback</java-name>
    [global::Android.Runtime.Register ("io/socket/parser/Parser$Decoder$Callback", "", "SocketIO.Parsers.IParserDecoderCallbackInvoker")]
    public interface IParserDecoderCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
                
        /// <java-name>call</java-name>
        [global::Android.Runtime.Register ("call", "(Lio/socket/parser/Packet;)V", "GetCall_Lio_socket_parser_Packet_Handler:SocketIO.Parsers.IParserDecoderCallbackInvoker, Socket.IO.Client")]
        void Call (global::SocketIO.Parsers.Packet? p0);
        
    }

    /// <java-name>io/socket/parser/Parser$Encoder</java-name>
    [global::Android.Runtime.Register ("io/socket/parser/Parser$Encoder", "", "SocketIO.Parsers.IParserEncoderInvoker")]
    public interface IParserEncoder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
                
        /// <java-name>encode</java-name>
        [global::Android.Runtime.Register ("encode", "(Lio/socket/parser/Packet;Lio/socket/parser/Parser$Encoder$Callback;)V", "GetEncode_Lio_socket_parser_Packet_Lio_socket_parser_Parser_Encoder_Callback_Handler:SocketIO.Parsers.IParserEncoderInvoker, Socket.IO.Client")]
        void Encode (global::SocketIO.Parsers.Packet? p0, global::SocketIO.Parsers.IParserEncoderCallback? p1);
        
    }

    /// <java-name>io/socket/parser/Parser$Encoder$Callback</java-name>
    [global::Android.Runtime.Register ("io/socket/parser/Parser$Encoder$Callback", "", "SocketIO.Parsers.IParserEncoderCallbackInvoker")]
    public interface IParserEncoderCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
                
        /// <java-name>call</java-name>
        [global::Android.Runtime.Register ("call", "([Ljava/lang/Object;)V", "GetCall_arrayLjava_lang_Object_Handler:SocketIO.Parsers.IParserEncoderCallbackInvoker, Socket.IO.Client")]
        void Call (global::Java.Lang.Object[]? p0);
        
    }

}
