/*
 * Exception type that carries only a message, for failed signature verification.
 */
using System;

namespace Core.Membership
{
    public class SignatureVerificationException : Exception
    {
        public SignatureVerificationException(String message) : base(message) { }
    }
}
