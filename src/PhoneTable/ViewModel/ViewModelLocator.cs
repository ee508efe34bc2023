/*
 * Holds one MainViewModel in a static field that all locator instances share. The constructor and
 * MainStatic each create it when it is missing. Cleanup runs the view model's own cleanup and then
 * clears the field.
 */
namespace PhoneTable.ViewModel
{
    public class ViewModelLocator
    {
        private static MainViewModel _main;

        public ViewModelLocator()
        {
            CreateMain();
        }

        public static MainViewModel MainStatic
        {
            get
            {
                // Recreates the view model if ClearMain has emptied the field.
                if (_main == null)
                {
                    CreateMain();
                }

                return _main;
            }
        }
        public MainViewModel Main
        {
            get
            {
                return MainStatic;
            }
        }

        public static void ClearMain()
        {
            _main.Cleanup();
            // Clearing the field lets the next MainStatic read build a fresh view model.
            _main = null;
        }

        public static void CreateMain()
        {
            if (_main == null)
            {
                _main = new MainViewModel();
            }
        }

        public static void Cleanup()
        {
            ClearMain();
        }
    }
}
