/*
 * Collects the recipients, subject, body and sent callback for an email, with fluent setters that
 * return this. Subject and body start empty and the callback starts as a no-op, but the setters
 * store whatever they are given, null included.
 */
using System;
using System.Collections.Generic;

namespace Cyrodor.UI.Email
{
    public class EmailDataBuilder
    {
        /// <summary>
        /// Exposed directly and never replaced; ClearAddresses empties this same list.
        /// </summary>
        public List<string> Addresses { get; } = new List<string>();

        public string Body { get; private set; } = "";

        public Action EmailSentCallback { get; private set; } = () => { };

        public string Subject { get; private set; } = "";

        public EmailDataBuilder AddAddress(string address)
        {
            Addresses.Add(address);
            return this;
        }

        public EmailDataBuilder AddAddresses(string[] addresses)
        {
            // A null array makes List.AddRange throw ArgumentNullException.
            Addresses.AddRange(addresses);
            return this;
        }

        public EmailDataBuilder ClearAddresses()
        {
            Addresses.Clear();
            return this;
        }

        public EmailDataBuilder SetBody(string body)
        {
            Body = body;
            return this;
        }

        public EmailDataBuilder SetEmailSentCallback(Action emailSentCallback)
        {
            EmailSentCallback = emailSentCallback;
            return this;
        }

        public EmailDataBuilder SetSubject(string subject)
        {
            Subject = subject;
            return this;
        }
    }
}
