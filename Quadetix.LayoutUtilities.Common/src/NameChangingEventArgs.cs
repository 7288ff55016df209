/*
 * Carries a proposed name to event handlers, along with a Cancel flag they can set to true; the
 * name is fixed at construction.
 */
using System;

namespace Quadetix.LayoutUtilities.Common
{
    public class NameChangingEventArgs : EventArgs
    {
        public bool Cancel;
        public string Name
        {
            get
            {
                return _name;
            }
        }
        private string _name = string.Empty;

        public NameChangingEventArgs(string name)
        {
            _name = name;
        }
    }
}
