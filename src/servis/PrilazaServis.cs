/*
 * Holds a busy flag and a message that a bound view can observe through PropertyChanged, plus a
 * returned command field that raises no event.
 */
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.ComponentModel;



namespace TostOtomatv1.servis
{
    public class PrilazaServis : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public WebApiCommand ReturnedCommand;
        
        private bool _IsBusy;
        public bool IsBusy
        {
            get
            {
                return _IsBusy;
            }
            set
            {
                // Setting the same value again raises no event.
                if (_IsBusy == value)
                    return;

                _IsBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        private string _Message="";
        public string Message
        {
            get
            {
                return _Message;
            }
            // Only this class can set Message, and every set raises PropertyChanged even when the
            // text is unchanged.
            private set
            {
                _Message = value;
                OnPropertyChanged("Message");
            }
        }
    }
}
