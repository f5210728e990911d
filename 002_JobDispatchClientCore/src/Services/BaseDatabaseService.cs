/*
 * Base class that runs database actions inside a catch-all; any exception is logged and not
 * rethrown.
 */
using System;
using JobDispatch.Client.Core.Utils;


namespace JobDispatch.Client.Core.Services
{
    public class BaseDatabaseService
    {
        /// <summary>
        /// Static, so each constructor call replaces the logger for all subclasses.
        /// </summary>
        private static Logger _log;

        private BaseDatabaseService() { }

        public BaseDatabaseService(Logger log)
        {
            _log = log;
        }

        public void UseDatabase(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex) { _log.ErrorFormat("Database exception Ex = {0}", ex.ToString()); }
        }
    }
}
