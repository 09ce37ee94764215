/*
 * Searches and flattens exception trees. In these trees an AggregateException's children are its
 * InnerExceptions, and any other exception's single child is its InnerException. The type search
 * is depth-first and returns the first match in pre-order, or null if there is none. The message
 * builder joins every non-empty message, each parent before its children, one per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DTS.Utilities
{
    public static class Exceptional
    {
        /// <summary>
        /// An exception whose message is meant for the user.
        /// </summary>
        public class UserException : Exception
        {
            public UserException(string message) : base(message)
            {
            }
        }

        public static T ExtractFirstExceptionOfTypeFromExceptionTree<T>(Exception ex) where T : Exception
        {
            if (ex == null || ex is T)
                return ex as T;
            return Children(ex).Select(ExtractFirstExceptionOfTypeFromExceptionTree<T>).FirstOrDefault(found => found != null);
        }

        public static bool ExceptionTreeContainsUserException(Exception ex)
        {
            return ExtractFirstExceptionOfTypeFromExceptionTree<UserException>(ex) != null;
        }

        public static string GenerateUIMessageFromExceptionTree(Exception ex)
        {
            if (ex == null)
                return "";
            IEnumerable<string> messages = new[] { ex.Message }.Concat(Children(ex).Select(GenerateUIMessageFromExceptionTree));
            return string.Join(Environment.NewLine, messages.Where(message => message != ""));
        }

        private static IEnumerable<Exception> Children(Exception ex)
        {
            // A null InnerException becomes a single null child, and both recursive callers stop
            // on it at once.
            return ex is AggregateException aggregate ? aggregate.InnerExceptions : (IEnumerable<Exception>)new[] { ex.InnerException };
        }
    }
}
