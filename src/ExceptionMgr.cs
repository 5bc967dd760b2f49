/*
 * Turns exceptions from WCF service calls into log text and a decision to rethrow, wrap or swallow
 * them. ChkWSExceptionFunc is the main entry: it optionally logs through WriteLogWSException, then
 * rethrows timeouts, turns security failures and Sender/NotAuthorized SOAP faults into
 * AuthException, swallows other SOAP faults, and rethrows anything else only when asked.
 * ConvertSOAPFault parses a ProtocolException whose HTTP response body holds a SOAP 1.2 fault, and
 * the result is then handled like a FaultException. Every message reaches listeners through the
 * static LogEvent, so nothing is written when no handler is attached.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Net;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// Define ExceptionMgr Class
    /// </summary>
    public class ExceptionMgr
    {
        /// <summary>
        /// Define constant for Authorization Code.
        /// </summary>
        public const string AUTHEXCEPTION_CODE = "Sender";
        /// <summary>
        /// Define constant for Authorization SubCode.
        /// </summary>
        public const string AUTHEXCEPTION_SUBCODE = "NotAuthorized";


        /// <summary>
        /// Static, so every handler attached anywhere in the process receives every message and
        /// stays attached until removed. Every call made here passes false as the second argument.
        /// </summary>
        public static event LogEventHandler LogEvent;

        /// <summary>
        /// With no subscriber the message is dropped silently, so all the logging methods do
        /// nothing until a handler is attached.
        /// </summary>
        private static void OnLogEvent(string logmsg)
        {
            if (LogEvent != null)
                LogEvent(logmsg, false);
        }

        /// <summary>
        /// Constructor - Use static method only to prevent Instance,
        /// so set private modifier for all constructors.
        /// </summary>
        private ExceptionMgr()
        {
        }

        #region - ws-exception -------------------------------------------------

        /// <summary>
        /// This is the basic Exception Handling Method to be called;
        /// it optionally logs the exception and throws AuthException on authorization failures.
        /// </summary>
        public static void ChkWSExceptionFunc(System.Exception ex, bool isThrow, bool isLog)
        {
            // Null input is rejected before logging, so nothing is written for it.
            if (ex == null)
                throw new ArgumentNullException();

            // Log
            if (isLog == true)
            {
                WriteLogWSException(ex);
            }

            // Timeouts are rethrown even when isThrow is false, so callers cannot suppress them
            // with that flag.
            if (ex is TimeoutException)
            {
                throw ex;
            }
            else if (ex is MessageSecurityException)
            {
                // Security failures are always wrapped in an AuthException, with the original as
                // inner exception, regardless of isThrow.
                throw new AuthException(ex.Message, ex);
            }
            else if (ex is FaultException)
            {
                // ex.InnerException.Message : standart SOAP-Fault message
                if (IsAuthException((FaultException)ex) == true)
                    throw new AuthException(ex.Message, ex);
                // A SOAP fault that is not Sender/NotAuthorized returns normally even when isThrow
                // is true. For example, a Receiver fault lets the caller carry on after this call.
                return;
            }
            else if (ex is ProtocolException)
            {
                // When the protocol error holds no readable SOAP fault, the exception is rethrown
                // if isThrow is true.
                FaultException faultEx = ConvertSOAPFault(ex as ProtocolException);
                // A fault recovered from the response body follows the same rule as the
                // FaultException branch: AuthException for Sender/NotAuthorized, otherwise a
                // normal return regardless of isThrow.
                if (faultEx != null)
                {
                    // ex.InnerException.Message : standart SOAP-Fault message
                    if (IsAuthException(faultEx) == true)
                        throw new AuthException(ex.Message, ex);
                    return;
                }
                // Without a readable fault body, the ProtocolException is rethrown only when
                // isThrow is true; otherwise the method returns after the optional log.
                if (isThrow == true)
                    throw ex;
            }
            else if (isThrow == true)
            {
                // Any other exception type is rethrown only when isThrow is true and is otherwise
                // swallowed after the optional log.
                throw ex;
            }
        }

        /// <summary>
        /// Same handling as ChkWSException, but no LogEvent is raised for the exception itself.
        /// </summary>
        public static void ChkWSExceptionWithNoLog(System.Exception ex, bool isThrow)
        {
            ChkWSExceptionFunc(ex, isThrow, false);
        }

        public static void ChkWSException(System.Exception ex, bool isThrow)
        {
            ChkWSExceptionFunc(ex, isThrow, true);
        }

        /// <summary>
        /// If you want to log for ws-exception, this is it.
        /// </summary>
        public static void WriteLogWSException(System.Exception ex)
        {
            // Unlike ChkWSExceptionFunc, a null exception returns quietly here instead of
            // throwing. A ThreadAbortException leaves logmsg empty, so the final check raises
            // nothing for it.
            string logmsg = string.Empty;
            if (ex == null)
                return;

            // Fill the Logmsg.
            if (ex is ThreadAbortException)
            {
                // ThreadAbortException is not logged
            }
            else if (ex is TimeoutException)
            {
                // TimeoutException
                logmsg = "Timeout Error:" + ex.Message;
            }
            else if (ex is MessageSecurityException)
            {
                // Authorization Exception
                logmsg = "Authorization Error:" + ex.Message;
            }
            else if (ex is FaultException)
            {
                logmsg = GetSOAPFaultLog((FaultException)ex);
            }
            else if (ex is ProtocolException)
            {
                // some servers don't support SOAP-Fault
                FaultException faultEx = ConvertSOAPFault(ex as ProtocolException);
                // Example: a ProtocolException whose body carries a fault with Code Sender yields
                // a line starting "SOAP Fault:Code=Sender". A body that cannot be parsed as a SOAP
                // 1.2 fault yields "Protocol Error:" followed by the exception message.
                if (faultEx != null)
                    logmsg = GetSOAPFaultLog(faultEx);
                else
                    logmsg = "Protocol Error:" + ex.Message;
            }
            else
            {
                logmsg = "Error:" + ex.Message;
            }

            if (String.IsNullOrEmpty(logmsg) == false)
            {
                OnLogEvent(logmsg);
            }
        }

        /// <summary>
        /// Logs only the "Error:" prefix and the message, with no classification by exception type.
        /// A null exception leaves logmsg empty and nothing is raised.
        /// </summary>
        public static void WriteLogException(System.Exception ex)
        {
            string logmsg = string.Empty;

            if (ex != null)
            {
                logmsg = "Error:" + ex.Message;
            }

            if (String.IsNullOrEmpty(logmsg) == false)
            {
                OnLogEvent(logmsg);
            }
        }
        /// <summary>
        /// Passes the text through unchanged; null or empty text is ignored.
        /// </summary>
        public static void WriteLogMSG(string logmsg)
        {
            if (String.IsNullOrEmpty(logmsg) == false)
            {
                OnLogEvent(logmsg);
            }
        }

        /// <summary>
        /// Method to Return Logmsg.
        /// </summary>
        public static string GetWSException(System.Exception ex)
        {
            // Builds the same text as WriteLogWSException and also raises LogEvent with it, so
            // calling both for one exception logs it twice. A ThreadAbortException returns an
            // empty string.
            string logmsg = string.Empty;

            // Fill the Logmsg.
            if (ex is ThreadAbortException)
            {
                // ThreadAbortException is not logged
            }
            else if (ex is TimeoutException)
            {
                // TimeoutException
                logmsg = "Timeout Error:" + ex.Message;
            }
            else if (ex is MessageSecurityException)
            {
                // Authorization Exception
                logmsg = "Authorization Error:" + ex.Message;
            }
            else if (ex is FaultException)
            {
                logmsg = GetSOAPFaultLog((FaultException)ex);
            }
            else if (ex is ProtocolException)
            {
                // some servers don't support SOAP-Fault
                FaultException faultEx = ConvertSOAPFault(ex as ProtocolException);
                if (faultEx != null)
                    logmsg = GetSOAPFaultLog(faultEx);
                else
                    logmsg = "Protocol Error:" + ex.Message;
            }
            else
            {
                logmsg = "Error:" + ex.Message;
            }

            if (String.IsNullOrEmpty(logmsg) == false)
            {
                OnLogEvent(logmsg);
            }

            return logmsg;
        }
        #endregion

        #region - local function ------------------------------------------------------------------------------------

        /// <summary>
        /// SOAP-Fault Log
        /// </summary>
        private static string GetSOAPFaultLog(FaultException soapfault)
        {
            // Builds one line of the form "SOAP
            // Fault:Code=X,SubCode1=Y,SubCode2=Z,Reason=R,Detail=D", always including Code but
            // leaving out each later part that is empty. Example: code Sender, subcode
            // NotAuthorized and no reason or detail give "SOAP
            // Fault:Code=Sender,SubCode1=NotAuthorized". An exception thrown while the fault is
            // created is swallowed and an empty string returned, so the caller logs nothing.
            string logmsg = string.Empty;

            if (soapfault != null)
            {
                try
                {
                    MessageFault fault = soapfault.CreateMessageFault();
                    if (fault != null)
                    {
                        string codeName, subcodeName1, subcodeName2, reason, detail;

                        codeName = subcodeName1 = subcodeName2 = reason = detail = string.Empty;

                        // Code
                        if (fault.Code != null)
                        {
                            // Reason is read only inside this block, so a fault with no Code also
                            // loses its Reason. Only two levels of subcode are recorded; any
                            // deeper ones are ignored.
                            codeName = fault.Code.Name;
                            // Sub Code
                            if (fault.Code.SubCode != null)
                            {
                                subcodeName1 = fault.Code.SubCode.Name;
                                // Sub Code
                                if (fault.Code.SubCode.SubCode != null)
                                {
                                    subcodeName2 = fault.Code.SubCode.SubCode.Name;
                                }
                            }
                            // Reason
                            if (fault.Reason != null)
                            {
                                reason = fault.Reason.ToString();
                            }
                        }

                        // Get Exception-Text (if Detail exist)
                        if (fault.HasDetail == true)
                        {
                            try
                            {
                                // Detail text is kept only when the first detail element is a SOAP
                                // 1.2 envelope Text element; any other detail is skipped. A read
                                // error is caught here so that the rest of the line is still
                                // built.
                                XmlDictionaryReader reader = fault.GetReaderAtDetailContents();
                                if (String.Compare(reader.LocalName, @"Text") == 0 && String.Compare(reader.NamespaceURI, @"http://www.w3.org/2003/05/soap-envelope") == 0)
                                {
                                    detail = reader.ReadInnerXml();
                                }
                            }
                            catch { }
                        }


                        // Log
                        StringBuilder log = new StringBuilder();
                        log.Append(@"SOAP Fault:");
                        log.Append(@"Code=" + codeName);
                        if (String.IsNullOrEmpty(subcodeName1) == false)
                        {
                            log.Append(@",SubCode1=" + subcodeName1);
                        }
                        if (String.IsNullOrEmpty(subcodeName2) == false)
                        {
                            log.Append(@",SubCode2=" + subcodeName2);
                        }
                        if (String.IsNullOrEmpty(reason) == false)
                        {
                            log.Append(@",Reason=" + reason);
                        }
                        if (String.IsNullOrEmpty(detail) == false)
                        {
                            log.Append(@",Detail=" + detail);    // CSharp:ONVIF profile S SOAP-Fault Message
                        }

                        logmsg = log.ToString();

                    }
                    else
                    {
                        // CreateMessageFault gave no fault, so the exception's own message becomes
                        // the log text.
                        logmsg = soapfault.Message;
                    }
                }
                catch
                {
                }
            }


            // soapfault.Message may be null, so this guard makes sure the method returns a
            // non-null string.
            if (logmsg == null)
            {
                logmsg = string.Empty;
            }
            return logmsg;
        }

        /// <summary>
        /// Server that does not support SOAP-Fault create ProtocolException class; Thus, convert to SOAP-Fault
        /// </summary>
        private static FaultException ConvertSOAPFault(ProtocolException ex)
        {
            // Recovers a SOAP fault from a failed HTTP call. It needs a WebException as inner
            // exception with a response stream, and then parses the body as a SOAP 1.2 message.
            // Any failure along the way, such as a stream that cannot report its Length or seek,
            // or a body that is not a SOAP 1.2 fault, is caught and null returned, which callers
            // treat as a plain protocol error.
            FaultException faultex = null;
            try
            {
                if (ex != null)
                {
                    WebException webex = ex.InnerException as WebException;
                    if (webex != null)
                    {
                        WebResponse webres = webex.Response;
                        if (webres != null)
                        {
                            Stream stream = webres.GetResponseStream();
                            if (stream != null)
                            {
                                byte[] tempbuf = new byte[stream.Length];
                                stream.Read(tempbuf, 0, (int)stream.Length);
                                // Reading advances the stream, so Position is reset to 0 before
                                // the XmlReader parses the body from its start.
                                stream.Position = 0;

                                XmlReader reader = XmlReader.Create(stream);
                                // 0x7fffffff is int.MaxValue, used both as the header size limit
                                // for the message and as the buffer limit for the fault, so
                                // neither limit caps the size of the body.
                                faultex = new FaultException(MessageFault.CreateFault(Message.CreateMessage(reader, 0x7fffffff, System.ServiceModel.Channels.MessageVersion.Soap12), 0x7fffffff));
                            }
                        }
                    }
                }
            }
            catch
            {
                faultex = null;
            }
            return faultex;
        }

        /// <summary>
        /// Determine if it isAuthException using the SubCode.
        /// </summary>
        private static bool IsAuthException(FaultException soapfault)
        {
            // True only when the top code is exactly "Sender" and the first subcode exactly
            // "NotAuthorized", both compared case-sensitively; deeper subcodes are not checked.
            // Example: Sender/NotAuthorized gives true, while Receiver/NotAuthorized or Sender
            // with no subcode gives false. Any exception while reading the fault also yields
            // false, so the caller treats it as an ordinary fault.
            bool isAuthException = false;
            try
            {
                if (soapfault != null)
                {
                    MessageFault fault = soapfault.CreateMessageFault();
                    if (fault != null)
                    {

                        string codeName, subcodeName1;

                        codeName = subcodeName1 = string.Empty;

                        // Code
                        if (fault.Code != null)
                        {
                            codeName = fault.Code.Name;
                            // Sub Code
                            if (fault.Code.SubCode != null)
                            {
                                subcodeName1 = fault.Code.SubCode.Name;

                                if (String.IsNullOrEmpty(codeName) == false
                               && String.IsNullOrEmpty(subcodeName1) == false
                               && (String.Compare(codeName, AUTHEXCEPTION_CODE) == 0)
                               && (String.Compare(subcodeName1, AUTHEXCEPTION_SUBCODE) == 0))
                                {
                                    isAuthException = true;
                                }
                            }
                        }


                    }
                }
            }
            catch
            {
            }
            return isAuthException;
        }
        #endregion
    }
}
