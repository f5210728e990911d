/*
 * Thin wrapper over the Flurry analytics agent that sets up logging, starts and ends sessions and
 * records named events. Errors raised by the agent are caught and written to the log, while a
 * missing API key in Init or OnStartSession is thrown to the caller before any agent call is made.
 */
using System;
using System.Reflection;
using Android.Content;
using Android.Util;
using JobDispatch.Client.Core.Utils;
using Flurry.Analytics;
using Java.Lang;

namespace JobDispatch.Client.Core.Services
{
    public class FlurryService : IFlurryService
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        public void Init(Context context, string apiKey)
        {
            if (string.IsNullOrEmpty(apiKey))
                throw new System.Exception("Api key is null or empty!");

            try
            {
                // Agent logging and event logging are enabled at debug level before Init is
                // called.
                FlurryAgent.SetLogEnabled(true);
                FlurryAgent.SetLogEvents(true);
                FlurryAgent.SetLogLevel(LogPriority.Debug);
                FlurryAgent.Init(context, apiKey);
            }
            catch (System.Exception exception)
            {
                Log.ErrorFormat("FlurryService - Init error: {0}", exception.ToString());

            }
        }

        public void LogEvent(string eventName)
        {
            try
            {
                // Events with an empty name, or sent while no Flurry session is active, are
                // dropped without any log entry.
                if (!string.IsNullOrEmpty(eventName) && FlurryAgent.IsSessionActive)
                {
                    FlurryAgent.LogEvent(eventName);
                }
            }
            catch (System.Exception exception)
            {
                Log.ErrorFormat("FlurryService - LogEvent error: {0}", exception.ToString());
            }
        }

        /// <summary>
        /// Requires the same non-empty key as Init; the context and key are passed straight to the
        /// agent.
        /// </summary>
        public void OnStartSession(Context context, string apiKey)
        {
            if (string.IsNullOrEmpty(apiKey))
                throw new System.Exception("Api key is null or empty!");

            try
            {
                FlurryAgent.OnStartSession(context, apiKey);
            }
            catch (System.Exception exception)
            {
                Log.ErrorFormat("FlurryService - OnStartSession error: {0}", exception.ToString());
            }
        }

        public void OnEndSession(Context context)
        {
            try 
            {              
                // A failure while ending a session is logged and not rethrown, so the caller
                // carries on.
                FlurryAgent.OnEndSession(context); ;
            }
            catch (System.Exception exception)
            {
                Log.ErrorFormat("FlurryService - OnEndSession error: {0}", exception.ToString());
            }
        }
    }
}
