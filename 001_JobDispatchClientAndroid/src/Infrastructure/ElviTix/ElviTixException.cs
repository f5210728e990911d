using System;
using Android.Content;
using Android.Runtime;
using Com.Cyradex.Sdk.Remoteapi.Exception;

namespace JobDispatch.Client.Android.Infrastructure.ElviTix
{
    public class ElviTixException
    {
        /// <summary>
        /// Returns an empty string when either argument is null. It returns a localized message
        /// when the innermost exception is a Cyradex NavigationException, and otherwise returns the
        /// exception's ToString text.
        /// </summary>
        public static string GetExceptionText(Context context, Exception exception)
        {
            var exceptionText = string.Empty;
            if (exception != null && context != null)
            {
                exceptionText = exception.ToString();
                var javaException = exception.GetBaseException() as Java.Lang.Exception;
                if (javaException != null)
                {
                    // JavaCast throws when the Java object is not a NavigationException, so the
                    // type is checked first and any other Java error keeps its ToString text.
                    var navigationException = JNIEnv.IsInstanceOf(javaException.Handle, Java.Lang.Class.FromType(typeof(NavigationException)).Handle)
                        ? javaException.JavaCast<NavigationException>()
                        : null;
                    if (navigationException != null)
                    {
                        switch (navigationException.Code)
                        {
                            // Exception when user is out of map
                            case -1:
                                exceptionText = context.Resources.GetString(Resource.String.Err_RangeTooLong);
                                break;

                            // Exception when route from source to destination is not found
                            case -3:
                                exceptionText = context.Resources.GetString(Resource.String.Err_RouteNotFound);
                                break;

                            // Exception when destination is too far from source position
                            case -5:
                                exceptionText = context.Resources.GetString(Resource.String.Err_SourceDestinationTooFar);
                                break;
                            
                            // Exception when some of the parameters is not propper (null)
                            case -6:
                                exceptionText = context.Resources.GetString(Resource.String.Err_InvalidParameters);
                                break;
                                
                            // Exception when position of user is out of map or estimating position as use fails. 
                            case -7:
                                exceptionText = context.Resources.GetString(Resource.String.Err_SourcePositionNotUsed);
                                break;

                            default:
                                exceptionText = context.Resources.GetString(Resource.String.Err_Unknown);
                                break;
                        }
                    }
                }
            }
            return exceptionText;
        }
    }
}
