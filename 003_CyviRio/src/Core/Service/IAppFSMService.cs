/*
 * States and triggers for a Stateless state machine, and an interface exposing that machine. The
 * allowed transitions between states are configured where the machine is built, not here.
 */
using Stateless;

namespace CyviRio.Core.Service
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so reordering them changes their
    /// numbers.
    /// </summary>
    public enum State
    {
        //default state

        Start,
        Intro,
        Facebook,
        FacebookError,
        FetchProfile,
        ProfileFetched,
        VerifyProfile,
        ProfileNotCompleted,
        ProfileCompleted,
        SearchingDate,
        ActiveDate,
        DateProposalConfirmed,
        WaitingForConfirmation,
        DateProposalRejected
    }

    public enum Trigger
    {
        Continue,
        LogIn,
        FacebookOK,
        FacebookNOK,
        FacebookRelogin,
        FetchProfileOK,
        FetchProfileNOK,
        GetProfileNOK,
        ProfileCompleted,
        ProfileNotCompleted,
        ProfileNeedsVerification,
        DateFound,
        ConfirmDate,
        Logged
    }

    public interface IAppFSMService
    {
        /// <summary>
        /// Callers fire Trigger values on this machine. By default, Stateless throws if a trigger
        /// is not permitted in the current state, unless an unhandled-trigger handler is
        /// configured.
        /// </summary>
        StateMachine<State, Trigger> FSM { get; }
    }
}
