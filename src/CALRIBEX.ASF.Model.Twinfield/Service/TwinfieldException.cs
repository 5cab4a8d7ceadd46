/*
 * Exception that carries Twinfield error text. The authentication subclass fills it from a
 * resource message.
 */
using System;

namespace CALRIBEX.ASF.Model.Twinfield.Service
{
    public class TwinfieldException : Exception
    {
        private string _message;

        public TwinfieldException(string message)
        {
            _message = message;
        }

        /// <summary>
        /// Returns the stored text instead of the base Exception message.
        /// </summary>
        public override string Message
        {
            get
            {
                return _message;
            }
        }
    }

    public class TwinfieldAuthenticationException : TwinfieldException
    {
        public  TwinfieldAuthenticationException() : base(Model.Twinfield.Resources.Message.AuthenticationFailed)
        {

        }
    }
}
