/*
 * View model for one directory entry. It holds a name and a number that notify bindings when they
 * change, builds a combined display string, and offers a command that dials the entry through the
 * phone's call task.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Phone.Tasks;

namespace PhoneTable.ViewModel
{
    public class AddressViewModel : ViewModelBase
    {
        public const string NamePropertyName = "Name";
        private string _name; 
        public const string NumberPropertyName = "Number"; 
        private string _number;

        public AddressViewModel()
        {}

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Returning early on an equal value avoids raising PropertyChanged, and so a
                // binding refresh, when nothing has changed.
                if (_name == value)
                {
                    return;
                }
                _name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public string Number
        {
            get
            {
                return _number;
            }

            set
            {
                if (_number == value)
                {
                    return;
                }
                _number = value;
                RaisePropertyChanged(NumberPropertyName);
            }
        }
        /// <summary>
        /// Built on each read from the current Name and Number. For example, it gives the name,
        /// then four spaces, then the number.
        /// </summary>
        public string Display
        {
            get
            {
                return Name + "    " + Number;
            }
        }

        private RelayCommand _call;
        public RelayCommand Call
        {
            get
            {
                // The command is created on first read and then cached. The lambda reads Number
                // and Name when it runs, so it always dials the current values.
                return _call
                    ?? (_call = new RelayCommand(
                    () =>
                    {
                        PhoneCallTask call = new PhoneCallTask();
                        call.PhoneNumber = Number;
                        call.DisplayName = Name;
                        call.Show();
                    }));
            }
        }
    }
}
