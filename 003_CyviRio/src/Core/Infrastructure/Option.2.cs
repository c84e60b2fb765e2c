using System;

namespace CyviRio.Core.Infrastructure
{
    /// <summary>
    /// One entry in an action sheet: the title shown and the action run when it is chosen.
    /// </summary>
    public class Option
    {
        public string Title { get; private set; }

        public Action Action { get; private set; }

        public Option(string title, Action action)
        {
            Title = title;
            Action = action;
        }
    }
}
