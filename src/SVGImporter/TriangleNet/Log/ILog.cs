using System;

namespace SVGImporter.TriangleNet.Log
{
    /// <summary>
    /// Represents a logged message.
    /// </summary>
    public interface ILogItem
    {
        /// <summary>
        /// The time the message was logged.
        /// </summary>
        DateTime Time { get; }

        /// <summary>
        /// The severity of this message. This determines the color it will
        /// be in the Log Viewer and serves as a way to filter messages.
        /// </summary>
        LogLevel Level { get; }

        /// <summary>
        /// The message that has been logged.
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Any subtext that is the result of this message. This can be a lengthy
        /// description or an exception message
        /// </summary>
        string Info { get; }
    }

    /// <summary>
    /// Represents the possible severity of a logged message.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Indicates an informational event that is likely
        /// of no consequences.
        /// </summary>
        Info,

        /// <summary>
        /// An unusual situation that may or may not have consequences.
        /// </summary>
        Warning,

        /// <summary>
        /// Indicates an error or exception.
        /// </summary>
        Error,
    }
}
