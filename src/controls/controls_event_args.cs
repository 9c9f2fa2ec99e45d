using System;

namespace TostOtomatv1.controls
{
    public class controls_event_args : EventArgs
    {
        public enum button_types
        {
            PLUS,
            MINUS,
            RESET
        }

        public button_types button_type;

        /// <summary>
        /// Set by a handler to undo the change that raised the event.
        /// </summary>
        public bool Cancel;

        public controls_event_args(button_types type)
        {
            button_type = type;
        }
    }
}
