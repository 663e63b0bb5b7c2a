/*
 * Sends fatal log entries and logged exceptions to App Center crash reporting, and attaches the
 * contents of the file appender's log to them. The constructor starts App Center with a secret
 * resolved from the TinyIoC container. It also registers a callback so that crash reports carry
 * the same log. Both the per-error path and the crash callback build the attachment through one
 * shared helper.
 */
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Logging.Appenders;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.IO;
using TinyIoC;
using Dravilio.Logging.Common;

namespace SELROZO.Anywhere.Common.Appenders
{
    public class AppCenterAppender : BaseAppender
    {
        public AppCenterAppender()
        {
            // Guarding on Configured stops a second appender instance from starting App Center
            // again. The settings resolve needs IApplicationSettings to be registered in the
            // container before this constructor runs.
            if (!AppCenter.Configured)
                AppCenter.Start(TinyIoCContainer.Current.Resolve<IApplicationSettings>().AppCenterSettings.AppSecret, typeof(Analytics), typeof(Crashes));

            Crashes.GetErrorAttachments = GetErrorAttachments;
        }

        public override void WriteLine(YuleLogLevel logLevel, string message, Dictionary<string, string> data, Exception ex)
        {
            // Entries below Fatal are dropped unless they carry an exception. A fatal message
            // without one is wrapped in a new Exception so it can still be tracked.
            if (logLevel >= YuleLogLevel.Fatal || ex != null)
                Write(ex ?? new Exception(message), data);
        }

        void Write(Exception exception, IDictionary<string, string> parameters)
        {
            var errorAttachment = GetErrorAttachment();

            Crashes.TrackError(exception, parameters, errorAttachment);
        }

        IEnumerable<ErrorAttachmentLog> GetErrorAttachments(ErrorReport report)
        {
            var errorLogs = new List<ErrorAttachmentLog>();

            var logFileAttachment = GetErrorAttachment();
            if (logFileAttachment != null)
                errorLogs.Add(logFileAttachment);

            return errorLogs;
        }

        ErrorAttachmentLog GetErrorAttachment()
        {
            ErrorAttachmentLog errorAttachment = null;

            try
            {
                // Returns null when no log file exists. If reading the file throws, it returns a
                // text attachment that describes the error instead, under the same file name.
                if (File.Exists(FileAppender.AppenderFilePath))
                    errorAttachment = ErrorAttachmentLog.AttachmentWithBinary(File.ReadAllBytes(FileAppender.AppenderFilePath), "appenderfile.txt", "text/plain");
            }
            catch (Exception ex2)
            {
                errorAttachment = ErrorAttachmentLog.AttachmentWithText(string.Format("Reading log file thrown error: {0}", ex2), "appenderfile.txt");
            }

            return errorAttachment;
        }
    }
}
