/*
 * Writes a message to the console and to the Windows event log, using the calling class as the
 * event source and the assembly's company attribute as the log name.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace TELNOVO.PaymentTransactionEngine
{
    public class PTxEngineUtilities
    {
        public static void LogEvent(String eventText, EventLogEntryType eventType)
        {
            try
            {
                // Frame 1 is the caller of LogEvent, so the source and location text describe the
                // caller, as in Type.Method:42; the line number is 0 when no symbol file is
                // available.
                var thisMethodFrame = new StackFrame(1, true);
                var eventLogSource = thisMethodFrame.GetMethod().DeclaringType.Name;
                var assemblyAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyCompanyAttribute), false);
                var eventLogName = ((AssemblyCompanyAttribute) assemblyAttributes[0]).Company;
                var eventSourceDescription = String.Format(CultureInfo.InvariantCulture, "{0}.{1}:{2}", thisMethodFrame.GetMethod().DeclaringType.Name, thisMethodFrame.GetMethod().Name, thisMethodFrame.GetFileLineNumber());
                var eventDescription = String.Format(CultureInfo.InvariantCulture, "SOURCE:\t\t{1}{0}DESCRIPTION:\t{2}", Environment.NewLine, eventSourceDescription, eventText);
                Console.WriteLine(eventText + " (" + eventLogSource + ")");

                // Now insert into the event log            
                if (!(EventLog.Exists(eventLogName) &&
                      EventLog.LogNameFromSourceName(eventLogSource, ".") == eventLogName))
                {
                    if (EventLog.SourceExists(eventLogSource))
                    {
                        EventLog.DeleteEventSource(eventLogSource);
                    }
                    EventLog.CreateEventSource(eventLogSource, eventLogName);
                }

                var eventLog = new EventLog(eventLogName, ".", eventLogSource);
                eventLog.WriteEntry(eventDescription, eventType);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing company attribute, is swallowed, so logging
                // does not throw back into the caller.
                var errMessage = ex.Message;
                // do nothing
            }
        }
    }
}
