// Stand-in for Windows Live Messenger's add-in API, which can't be had here. It holds only what
// the add-in and the host stand-in call: the add-in interface, the client with its add-in
// properties, and the options event.
using System;

namespace Microsoft.Messenger
{
    public interface IMessengerAddIn
    {
        void Initialize(MessengerClient messenger);
    }

    public class AddInProperties
    {
        private string _personalStatusMessage;

        public string Creator { get; set; }
        public string Description { get; set; }
        public string FriendlyName { get; set; }
        public Uri Url { get; set; }

        /// <summary>
        /// Raised when the add-in sets the personal status message, so the host can show it.
        /// </summary>
        public event EventHandler PersonalStatusMessageChanged;

        public string PersonalStatusMessage
        {
            get { return _personalStatusMessage; }
            set
            {
                _personalStatusMessage = value;
                if (PersonalStatusMessageChanged != null)
                {
                    PersonalStatusMessageChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    public class MessengerClient
    {
        private readonly AddInProperties _addInProperties = new AddInProperties();

        public AddInProperties AddInProperties
        {
            get { return _addInProperties; }
        }

        public event EventHandler ShowOptionsDialog;

        /// <summary>
        /// Called by the host when the user asks for the add-in's settings.
        /// </summary>
        public void RaiseShowOptionsDialog()
        {
            if (ShowOptionsDialog != null)
            {
                ShowOptionsDialog(this, EventArgs.Empty);
            }
        }
    }
}
