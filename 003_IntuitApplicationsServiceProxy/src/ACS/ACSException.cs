/*
 * Defines the typed exceptions for service faults, all deriving from ACSException so callers can
 * catch them together. Most only forward the standard constructors. ACSPaymentFailureException
 * also parses a fault message into a reason, category, code, message and user message, or takes
 * those values directly when a card check fails locally.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Intuit.Applications.ServiceProxy.ACS
{
    public class ACSException : ServiceProxyException
    {
        public ACSException()
            : base()
        {
        }
        public ACSException(string message)
            : base(message)
        {
        }
        public ACSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    public class ACSAuthenticationException : ACSException
    {
        public ACSAuthenticationException()
            : base()
        {
        }
        public ACSAuthenticationException(string message)
            : base(message)
        {
        }
        public ACSAuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// The three string fields start empty. _Message stays null unless parsing sets it, and the
    /// Message override depends on that to choose its source.
    /// </summary>
    public class ACSPaymentFailureException : ACSException
    {
        private string _Message;
        private ACSPaymentFailureReason _Reason;
        private string _Category = string.Empty;
        private string _Code = string.Empty; 
        private string _UserMessage = string.Empty;

        public ACSPaymentFailureException()
            : base()
        {
        }
        public ACSPaymentFailureException(string message)
            : this(message, null)
        {
        }
        /// <summary>
        /// Passes an empty base message and keeps the parsed text in _Message, which the Message
        /// override returns. Everything from "(ID:" onward is dropped first, then only the text
        /// after the first colon is kept, then the rest is split into fields. A null message throws
        /// NullReferenceException at the first IndexOf.
        /// </summary>
        public ACSPaymentFailureException(string message, Exception innerException)
            : base(string.Empty, innerException)
        {
            int _pos;
            _pos = message.IndexOf("(ID:");
            if (_pos >= 0)
            {
                message = message.Remove(_pos, message.Length - _pos);
                message = message.Trim();
            }
            string[] msgDetails = message.Split(":".ToCharArray(), 2);
            if (msgDetails.Length == 2)
                message = msgDetails[1];
            Regex regEx = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");
            msgDetails = regEx.Split(message);
            if (msgDetails != null)
            {
                string[] extValues;
                string extKey;
                string extData;
                foreach (string msg in msgDetails)
                {
                    // Each field is split at its first equals sign only, so values may themselves
                    // contain "=". Fields without one are ignored. For example, error="Card
                    // declined" gives key "error" and _Message "Card declined" once the quotes are
                    // trimmed.
                    extValues = msg.Split("=".ToCharArray(), 2); 
                    if (extValues != null && extValues.Length == 2)
                    {
                        // Keys are matched by substring, not equality, so one key can fill several
                        // fields. For example, a key "errorcode" sets both _Message and _Code, and
                        // "usermessage" sets _UserMessage through "message".
                        extKey = extValues[0].ToLower().Trim();
                        extData = extValues[1].Trim(); 
                        if (extKey.Contains("error"))
                            _Message = extData.Trim("\"".ToCharArray());
                        if (extKey.Contains("acspaymentfailurereason"))
                        {
                            // Values are compared upper-cased, so "invalid_data" also maps to
                            // InvalidData. Any other value maps to Unknown.
                            switch (extData.ToUpper())
                            {
                                case "INVALID_DATA":
                                    _Reason = ACSPaymentFailureReason.InvalidData;
                                    break;
                                case "PAYMENT_NOT_AUTHORIZED":
                                    _Reason = ACSPaymentFailureReason.PaymentNotAuthorized;
                                    break;
                                default:
                                    _Reason = ACSPaymentFailureReason.Unknown;
                                    break;
                            }
                        }
                        if (extKey.Contains("code"))
                            _Code = extData;
                        if (extKey.Contains("category"))
                            _Category = extData;
                        if (extKey.Contains("message"))
                            _UserMessage = extData.Trim("\"".ToCharArray());
                    }
                }
            }
            // With no error key among the fields, the whole trimmed text left after the colon step
            // becomes the message.
            if (string.IsNullOrEmpty(_Message))
                _Message = message;
        }
        public ACSPaymentFailureException(string message, ACSPaymentFailureReason reason)
            : this(message, reason, string.Empty, string.Empty, null)
        {
        }
        public ACSPaymentFailureException(string message, ACSPaymentFailureReason reason, string category, string code)
            : this(message, reason, category, code, null)
        {
        }
        /// <summary>
        /// Used for failures detected in the proxy itself. The text goes to the base class and
        /// _Message stays null, so Message returns it unchanged and UserMessage stays empty.
        /// </summary>
        public ACSPaymentFailureException(string message, ACSPaymentFailureReason reason, string category, string code, Exception innerException)
            : base(message, innerException)
        {
            _Reason = reason;
            _Category = category;
            _Code = code;
        }
        /// <summary>
        /// Prefers the text parsed from a fault and falls back to the base message.
        /// </summary>
        public override string Message
        {
            get
            {
                if (!string.IsNullOrEmpty(_Message))
                    return _Message;
                else
                    return base.Message;
            }
        }
        public ACSPaymentFailureReason Reason
        {
            get
            {
                return _Reason;
            }
        }
        public string Category
        {
            get
            {
                return _Category;
            }
        }
        public string Code
        {
            get
            {
                return _Code;
            }
        }
        public string UserMessage
        {
            get
            {
                return _UserMessage;
            }
        }
    }
    public class ACSDependencyException : ACSException
    {
        public ACSDependencyException()
            : base()
        {
        }
        public ACSDependencyException(string message)
            : base(message)
        {
        }
        public ACSDependencyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    public class ACSEntityNotFoundException : ACSException
    {
        public ACSEntityNotFoundException()
            : base()
        {
        }
        public ACSEntityNotFoundException(string message)
            : base(message)
        {
        }
        public ACSEntityNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
