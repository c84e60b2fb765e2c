using System;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Infrastructure
{
    /// <summary>
    /// One entry in an action sheet: a popup choice pairing display text with the action to run
    /// when picked.
    /// </summary>
    public class Option
    {
        public string Text
        {
            get;
            set;
        }

        public Action Action
        {
            get;
            set;
        }

        public Option(string text, Action action)
        {
            Text = text;
            Action = action;
        }

        /// <summary>
        /// Parameterless form leaves Text and Action null for initializer syntax.
        /// </summary>
        public Option()
        {
        }
    }
}
