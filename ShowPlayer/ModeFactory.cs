/*
 * Builds operating-mode objects from their settings, with one method per mode. Restore picks a
 * mode from a mode name saved in the application settings, using the project's manual playlist and
 * periodic values. The modes come back unstarted; ShowScheduler hands them to the controller's
 * ChangeMode.
 */
using System;
using System.Collections.Generic;

namespace ShowPlayer
{
    public class ModeFactory
    {
        /// <summary>
        /// Each factory method returns null if construction throws; a null mode leaves the player
        /// blank.
        /// </summary>
        internal static IOperatingMode PlayContinuous(List<string> playlist, bool shuffle)
        {
            try
            {
                return new ContinuousMode(playlist, shuffle);
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like PlayContinuous but builds the request-queue variant, passing the shuffle flag
        /// through unchanged.
        /// </summary>
        internal static IOperatingMode PlayContinuousWithRequests(List<string> playlist, bool shuffle)
        {
            try
            {
                return new ContinuousModeRequestNext(playlist, shuffle);
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        /// <summary>
        /// PeriodicMode's constructor catches its own exceptions, so a failure while it sets itself
        /// up still yields a mode object instead of null.
        /// </summary>
        internal static IOperatingMode PlayPeriodic(List<string> playlist, int intervalMins, int ShowsPerInterval, DateTime startTime, bool shuffle, DateTime? scheduledEndTime)
        {
            try
            {
                return new PeriodicMode(playlist, intervalMins, ShowsPerInterval, startTime, shuffle, scheduledEndTime);
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        internal static IOperatingMode PlayInteractive()
        {
            try
            {
                // Interactive mode needs a licence check; without it the caller gets null.
                if (!LorvoDex.LicenceManager.ValidateInteractiveShows())
                {
                    return null;
                }
                return new InteractiveMode();
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        /// <summary>
        /// CustomMode's constructor also catches its own exceptions, so a failure there still
        /// returns a mode object.
        /// </summary>
        internal static IOperatingMode PlayCustomHourly(List<String> files, List<Event> events, DateTime? scheduledEndTime)
        {
            try
            {
                return new CustomMode(files, events, scheduledEndTime);
            }
            catch (Exception exp)
            {
                return null;
            }
        }

        /// <summary>
        /// Inactive is represented by having no mode at all, which is the same null that ChangeMode
        /// receives to blank the player.
        /// </summary>
        internal static IOperatingMode PlayInactive()
        {
            return null;
        }

        /// <summary>
        /// Rebuilds the last used manual mode from its saved name; custom hourly mode is not
        /// restored and gives null.
        /// </summary>
        internal static IOperatingMode Restore(ShowProject project)
        {
            try
            {
                // With no saved name, or a name not matched below, the result is null.
                if (Properties.Settings.Default.LastModeStr != null)
                {
                    switch (Properties.Settings.Default.LastModeStr)
                    {
                        case "ContinuousMode":
                            // Restored modes are always built with shuffle off.
                            return new ContinuousMode(project.ManualPlaylist, false);
                        case "ContinuousModeRequestNext":
                            return new ContinuousModeRequestNext(project.ManualPlaylist, false);
                        case "PeriodicMode":
                            // Starts the interval grid at midnight today, so intervals fall on
                            // multiples of the interval from 00:00.
                            return new PeriodicMode (project.ManualPlaylist, project.ManualPeriodicInterval,  project.ManualPeriodocShows, DateTime.Now.Date, false, null);
                        case "InteractiveMode":
                            // Goes through PlayInteractive so that the licence check still applies
                            // on restore.
                            return PlayInteractive();

                        default:
                            return null;
                    }

                }
            }
            catch (Exception exp)
            {
            }

            return null;
        }    
    }
}
