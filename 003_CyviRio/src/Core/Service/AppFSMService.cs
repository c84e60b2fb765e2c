/*
 * Defines the app's startup and login flow as a Stateless state machine that begins in Start.
 * Fired triggers move it on to the intro, the Facebook login, profile fetching or profile
 * verification. The constructor sets up every permitted transition, and callers get the machine
 * through FSM and fire triggers on it.
 */
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Communication.Contract.DataObjects;
using Stateless;

namespace CyviRio.Core.Service
{
    public class AppFSMService : IAppFSMService
    {
        private StateMachine<State, Trigger> _machine;

        UserProfile UserProfile => DataProvider.UserProfile;

        public AppFSMService()
        {
            _machine = new StateMachine<State, Trigger>(State.Start);

            //start of the world
            _machine.Configure(State.Start)
                .Permit(Trigger.Continue, State.Intro)
                .Permit(Trigger.Logged, State.VerifyProfile)
                .Permit(Trigger.FacebookOK, State.FetchProfile);

            //intro
            _machine.Configure(State.Intro)
                .Permit(Trigger.LogIn, State.Facebook);

            //facebook
            _machine.Configure(State.Facebook)
                .Permit(Trigger.FacebookOK, State.FetchProfile)
                .Permit(Trigger.FacebookNOK, State.FacebookError);


            //fetch Profile
            _machine.Configure(State.FetchProfile)
                .PermitReentry(Trigger.FetchProfileNOK)
                .Permit(Trigger.FetchProfileOK, State.ProfileFetched);

            // A failed Facebook login can go back to the intro only through FacebookRelogin.
            _machine.Configure(State.FacebookError)
                .Permit(Trigger.FacebookRelogin, State.Intro);

            //VerifyProfile
            _machine.Configure(State.VerifyProfile)
                .Ignore(Trigger.Logged)
                .Ignore(Trigger.LogIn);

            // Calling Configure again on the same state extends the VerifyProfile setup above, so
            // its ignored triggers and these transitions all apply; the entry action runs on every
            // entry to VerifyProfile.
            _machine.Configure(State.VerifyProfile)
                .OnEntry(() =>
                {
                    checkUserProfileCompleteness();
                })
                .Permit(Trigger.ProfileNotCompleted, State.ProfileNotCompleted)
                .Permit(Trigger.ProfileCompleted, State.ProfileCompleted);

            //ProfileNotCompleted (make a fetch or take back to profile)
            _machine.Configure(State.ProfileNotCompleted)
                .Permit(Trigger.ProfileNeedsVerification, State.VerifyProfile);
            
        }

        private void checkUserProfileCompleteness()
        {
        }

        /// <summary>
        /// Stateless throws when a fired trigger is neither permitted nor ignored by the current
        /// state.
        /// </summary>
        public StateMachine<State, Trigger> FSM
        {
            get
            {
                return _machine;
            }
        }

    }
}
