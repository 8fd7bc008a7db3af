/*
 * Watches Windows Management Instrumentation for plug-and-play devices being added or removed, and
 * reacts only to those whose Description contains "Smart". The constructor starts one watcher for
 * creation events and one for deletion events. Each event is routed to Attaching or Detaching,
 * which log every property of the device and then call the matching public delegate if one is
 * assigned. Dispose, or the finalizer, stops and releases both watchers.
 */
using System;
using System.Management;

namespace elbelia.form.ui32
{
    class USBControl : IDisposable
    {
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        ManagementEventWatcher watcherAttach2;
        ManagementEventWatcher watcherDetach2;

        /// <summary>
        /// Assign these after construction. The watchers are already running by then, so a matching
        /// device event that arrives earlier is logged but not forwarded. The delegates are invoked
        /// on the watcher's event thread rather than the caller's thread.
        /// </summary>
        public USBPlugged usbPluggedDelegate = null;
        public USBUnplugged usbUnpluggedDelegate = null;

        public delegate void USBPlugged();
        public delegate void USBUnplugged();


        public USBControl()
        {
            try
            {
                watcherAttach2 = new ManagementEventWatcher();
                watcherAttach2.EventArrived += new EventArrivedEventHandler(Attaching);
                // WITHIN 2 makes WMI check for new Win32_PnPEntity instances every 2 seconds, so a
                // callback can lag the physical plug-in by up to about that long.
                watcherAttach2.Query = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");
                watcherAttach2.Start();

                watcherDetach2 = new ManagementEventWatcher();
                watcherDetach2.EventArrived += new EventArrivedEventHandler(Detaching);
                watcherDetach2.Query = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");
                watcherDetach2.Start();
            }
            catch (Exception e)
            {
                // Any failure, such as the WMI service being stopped, is logged and swallowed. The
                // object is left usable but silent, and a watcher created before the failure stays
                // assigned.
                logger.Error(@"ManagementEventWatcher servisine erişilemedi, Windows Machine Instrumentation kapalı olabilir.");
                logger.Error(e);
                logger.Error(@"Usb servisi kullanılmayacak.");
            }
        }

        public void Dispose()
        {
            // Both watchers are stopped before either is disposed. The null checks cover a
            // constructor that failed before creating them.
            if (watcherAttach2 != null) watcherAttach2.Stop();
            if (watcherDetach2 != null) watcherDetach2.Stop();

            if (watcherAttach2 != null) watcherAttach2.Dispose();
            if (watcherDetach2 != null) watcherDetach2.Dispose();

        }

        ~USBControl()
        {
            Dispose();
        }

        private void Attaching(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject parameter = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            if (parameter != null)
            {
                string parameterDescription = parameter["Description"]?.ToString() ?? "";
                // Contains is ordinal and case-sensitive, so a lower-case description like "smart
                // card reader" does not match. A missing Description becomes the empty string and
                // never matches.
                if (parameterDescription.Contains("Smart"))
                {
                    logger.Info(minoDor.Logging.logPattern, @"T", @"", @"Smard Card Device attached:");
                    logger.Info(minoDor.Logging.logPattern, @"T", @"", @"Device properties:");
                    foreach (var prop in parameter.Properties)
                    {
                        logger.Info(minoDor.Logging.logPattern, @"T", @"", prop.Name + @" = " + prop.Value?.ToString());
                    }

                    if (usbPluggedDelegate != null)
                    {
                        usbPluggedDelegate();
                    }
                }
            }
        }

        private void Detaching(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject parameter = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            if (parameter != null)
            {
                string parameterDescription = parameter["Description"]?.ToString() ?? "";

                // Same filter as Attaching, so only removals of matching devices reach the unplug
                // callback.
                if (parameterDescription.Contains("Smart"))
                {
                    logger.Info(minoDor.Logging.logPattern, @"T", @"", @"Smard Card Device detached:");
                    logger.Info(minoDor.Logging.logPattern, @"T", @"", @"Device properties:");
                    foreach (var prop in parameter.Properties)
                    {
                        logger.Info(minoDor.Logging.logPattern, @"T", @"", prop.Name + @" = " + prop.Value?.ToString());
                    }

                    if (usbUnpluggedDelegate != null)
                    {
                        usbUnpluggedDelegate();
                    }
                }
            }
        }

    }
}
