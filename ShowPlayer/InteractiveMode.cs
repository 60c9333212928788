/*
 * Plays whatever show a user requests, immediately, with no schedule or playlist. Each
 * OnUserRequest starts the requested show through the controller, a finished show triggers
 * nothing, and Watchdog never restarts anything, so playback stops until the next request.
 */
using System;

namespace ShowPlayer
{
    class InteractiveMode : IOperatingMode
    {
        IShowController_Mode showController;
        public void Start(IShowController_Mode showController)
        {
            this.showController = showController;
            showController.OnUserRequest += showController_OnUserRequest;
            showController.OnPlayingFinished += showController_OnPlayingFinished;            
        }

        void showController_OnPlayingFinished()
        {
        }

        void showController_OnUserRequest(UserRequestEventArgs args)
        {
            if (showController != null)
            {
                // The request's response and allowSelection fields are left unset here.
                showController.StartShow(args.requestedShow);
            }
        }



        public void Stop()
        {
            if (showController != null)
            {
                showController.OnUserRequest -= showController_OnUserRequest;
            }
        }
        public void Update()
        {
        }

        public bool Watchdog(bool showPlaying, DateTime? scheduled)
        {
            return false;
        }
    }
}
