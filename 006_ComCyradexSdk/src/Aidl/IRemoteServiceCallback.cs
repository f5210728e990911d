using System;
using Android.OS;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Aidl
{
    /// <summary>
    /// <para>Purpose of this aidl interface is to handle events and other callbacks from engine.
    ///  Every event or callbak has specified type (ecent, mutex sound, tts data) defined in
    /// RemoteCyradexSerivce. </para>
    /// </summary>
    /// <java-name>
    /// com/cyradex/sdk/aidl/IRemoteServiceCallback
    /// </java-name>
    [Register("com/cyradex/sdk/aidl/IRemoteServiceCallback", "", "Com.Cyradex.Sdk.Aidl.IRemoteServiceCallbackInvoker")]
    public interface IRemoteServiceCallback : IInterface, IJavaObject, IDisposable
    {
        /// <summary>
        /// The handler string names the invoker type and assembly used to dispatch Java calls into
        /// managed code.
        /// </summary>
        [Register("sendEvent", "(ILjava/lang/String;)V", "GetSendEvent_ILjava_lang_String_Handler:Com.Cyradex.Sdk.Aidl.IRemoteServiceCallbackInvoker, ElviTix")]
        void SendEvent(int p0, string p1);

        /// <summary>
        /// The JNI signature here must match the Java method exactly or the binding cannot resolve
        /// it.
        /// </summary>
        [Register("soundMutex", "(Z)V", "GetSoundMutex_ZHandler:Com.Cyradex.Sdk.Aidl.IRemoteServiceCallbackInvoker, ElviTix")]
        void SoundMutex(bool p0);

        /// <summary>
        /// Receives text-to-speech data from the engine as a single string.
        /// </summary>
        [Register("ttsData", "(Ljava/lang/String;)V", "GetTtsData_Ljava_lang_String_Handler:Com.Cyradex.Sdk.Aidl.IRemoteServiceCallbackInvoker, ElviTix")]
        void TtsData(string p0);
    }
}
