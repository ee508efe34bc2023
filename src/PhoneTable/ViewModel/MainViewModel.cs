/*
 * Main view model that supplies fixed page text and five read-only phone directories. Each
 * directory is an ObservableCollection of AddressViewModel entries, each with a name and a number.
 * Every directory property builds its list on first read and caches it in a private field. Later
 * reads and all bindings then share that one instance for the life of the view model. The entries
 * are hard-coded and appear in the order listed. Each entry can be dialed through its own Call
 * command, which passes Number unchanged to the phone's call task.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace PhoneTable.ViewModel
{
    /// <summary>
    /// Inherits ViewModelBase for change notification and for the Cleanup method that
    /// ViewModelLocator calls when the app closes.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Nothing is built here; each list is created by its getter the first time it is used.
        /// </summary>
        public MainViewModel()
        {
        }

        /// <summary>
        /// Gets the ApplicationTitle property.
        /// </summary>
        public string ApplicationTitle
        {
            get
            {
                // Fixed title text. With no setter it never changes, so it never raises a
                // notification.
                return "中国常用电话号码表";
            }
        }

        /// <summary>
        /// Gets the PageName property.
        /// </summary>
        public string PageName
        {
            get
            {
                // Returns the same literal on every read.
                return "My page:";
            }
        }

        /// <summary>
        /// Gets the Welcome property.
        /// </summary>
        public string Welcome
        {
            get
            {
                // Returns the same literal on every read; nothing here depends on state.
                return "Welcome to MVVM Light";
            }
        }

        /// <summary>
        /// Stays null until CommonNum is first read, and afterwards holds the single cached list.
        /// </summary>
        private ObservableCollection<AddressViewModel> _commonNum;
        /// <summary>
        /// Ten entries, all short digit strings without separators, held in the order listed.
        /// </summary>
        public ObservableCollection<AddressViewModel> CommonNum
        {
            // Each entry is filled through its object initializer, so Name and then Number pass
            // through the setters and raise PropertyChanged, though nothing is listening yet.
            get
            {
                // The ?? with an assignment builds the list only while the field is null. The
                // first read creates the ten entries and stores them, and later reads return that
                // same collection. Any item a caller adds or removes is therefore kept, and bound
                // lists learn of it through ObservableCollection events.
                return _commonNum ??
                    (_commonNum =
                        new ObservableCollection<AddressViewModel>
                        {
                            new AddressViewModel
                                                    {Name = "查号台", Number = "114"},
                        new AddressViewModel
                                                    {Name = "中国移动", Number = "10086"},
                        new AddressViewModel
                                                    {Name = "中国联通", Number = "10010"},
                        new AddressViewModel
                                                    {Name = "中国电信", Number = "10000"},
                        new AddressViewModel
                                                    {Name = "中国网通", Number = "10060"},
                        new AddressViewModel
                                                    {Name = "中国邮政", Number = "11185"},
                        new AddressViewModel
                                                    {Name = "铁路信息查询", Number = "2585"},
                        new AddressViewModel
                                                    {Name = "特快专递服务台", Number = "185"},
                        new AddressViewModel
                                                    {Name = "民航信息查询台", Number = "2580"},
                        new AddressViewModel
                                                    {Name = "气象综合信息服务台", Number = "221"}
                        });
            }
        }

        /// <summary>
        /// Backing field for SpecialNum, left null until that property is first read.
        /// </summary>
        private ObservableCollection<AddressViewModel> _specialNum;
        /// <summary>
        /// Seven entries, each a number of three to five digits.
        /// </summary>
        public ObservableCollection<AddressViewModel> SpecialNum
        {
            get
            {
                // The first read creates and stores the seven entries, and every later read
                // returns that same instance. The list built here is never rebuilt while the view
                // model lives.
                return _specialNum ??
                    (_specialNum =
                        new ObservableCollection<AddressViewModel>
                        {
                            new AddressViewModel
                                                    {Name = "匪警", Number = "110"},
                        new AddressViewModel
                                                    {Name = "火警", Number = "119"},
                        new AddressViewModel
                                                    {Name = "急救中心", Number = "120"},
                        new AddressViewModel
                                                    {Name = "交通事故", Number = "122"},
                        new AddressViewModel
                                                    {Name = "公安短信报警", Number = "12110"},
                        new AddressViewModel
                                                    {Name = "报时", Number = "117"},
                        new AddressViewModel
                                                    {Name = "天气预报", Number = "121"}
                        });
            }
        }

        /// <summary>
        /// Backing field for GovernNum, null until first read.
        /// </summary>
        private ObservableCollection<AddressViewModel> _governNum;
        /// <summary>
        /// Nine five-digit entries: eight start with 123 and one starts with 955.
        /// </summary>
        public ObservableCollection<AddressViewModel> GovernNum
        {
            get
            {
                // Same lazy pattern: the collection is made once, on first read, and then reused
                // by every binding that reads GovernNum.
                return _governNum ??
                    (_governNum =
                        new ObservableCollection<AddressViewModel>
                        {
                            new AddressViewModel
                                                    {Name = "市长热线", Number = "12345"},
                        new AddressViewModel
                                                    {Name = "消费者投诉举报", Number = "12315"},
                        new AddressViewModel
                                                    {Name = "文化市场举报", Number = "12318"},
                        new AddressViewModel
                                                    {Name = "价格投诉热线", Number = "12358"},
                        new AddressViewModel
                                                    {Name = "环保举报投诉电话", Number = "12369"},
                        new AddressViewModel
                                                    {Name = "全国纪检监察举报", Number = "12388"},
                        new AddressViewModel
                                                    {Name = "劳动保障政策咨询", Number = "12333"},
                        new AddressViewModel
                                                    {Name = "电力服务热线", Number = "95598"},
                        new AddressViewModel
                                                    {Name = "青少年法律与心理咨询热线", Number = "12355"}
                        });
            }
        }

        /// <summary>
        /// Backing field for BankNum, null until first read.
        /// </summary>
        private ObservableCollection<AddressViewModel> _bankNum;
        /// <summary>
        /// Eight entries, each a five-digit number beginning with 955.
        /// </summary>
        public ObservableCollection<AddressViewModel> BankNum
        {
            get
            {
                // Built once on first read and cached. The collection keeps the order listed here,
                // so an ItemsControl bound to it shows the entries in this sequence.
                return _bankNum ??
                    (_bankNum =
                        new ObservableCollection<AddressViewModel>
                        {
                            new AddressViewModel
                                                    {Name = "中国工商银行客户服务", Number = "95588"},
                        new AddressViewModel
                                                    {Name = "中国建设银行客户服务", Number = "95533"},
                        new AddressViewModel
                                                    {Name = "中国农业银行客户服务", Number = "95599"},
                        new AddressViewModel
                                                    {Name = "中国银行客户服务", Number = "95566"},
                        new AddressViewModel
                                                    {Name = "交通银行客户服务", Number = "95559"},
                        new AddressViewModel
                                                    {Name = "中国光大银行客户服务", Number = "95595"},
                        new AddressViewModel
                                                    {Name = "招商银行电话银行服务系统", Number = "95555"},
                        new AddressViewModel
                                                    {Name = "兴业银行", Number = "95561"}
                        });
            }
        }
        /// <summary>
        /// Backing field for SellNum, null until first read.
        /// </summary>
        private ObservableCollection<AddressViewModel> _sellNum;
        /// <summary>
        /// Sixteen entries whose numbers keep their hyphens, such as 800-810-8888. Display shows
        /// them that way, and the call task receives them unchanged.
        /// </summary>
        public ObservableCollection<AddressViewModel> SellNum
        {
            get
            {
                // Last of the five lazily built lists. As with the others, the first read stores
                // the collection and all later reads return it, so the entries exist only once
                // something has read SellNum.
                return _sellNum ??
                    (_sellNum =
                        new ObservableCollection<AddressViewModel>
                        {
                            new AddressViewModel
                                                    {Name = "联想", Number = "800-810-8888"},
                        new AddressViewModel
                                                    {Name = "惠普", Number = "800-820-2255"},
                        new AddressViewModel
                                                    {Name = "戴尔", Number = "800-858-0888"},
                        new AddressViewModel
                                                    {Name = "索尼", Number = "800-820-9000"},
                        new AddressViewModel
                                                    {Name = "飞利浦", Number = "800-820-1201"},
                        new AddressViewModel
                                                    {Name = "松下", Number = "800-810-0781"},
                        new AddressViewModel
                                                    {Name = "爱普生", Number = "800-810-9977"},
                        new AddressViewModel
                                                    {Name = "东芝", Number = "800-810-8208"},
                        new AddressViewModel
                                                    {Name = "NEC", Number = "800-820-7007"},
                        new AddressViewModel
                                                    {Name = "TCL", Number = "400-812-3456"},
                        new AddressViewModel
                                                    {Name = "方正", Number = "800-810-1992"},
                        new AddressViewModel
                                                    {Name = "诺基亚", Number = "400-880-0123"},
                        new AddressViewModel
                                                    {Name = "三星", Number = "400-810-5858"},
                        new AddressViewModel
                                                    {Name = "多普达", Number = "400-820-1668"},
                        new AddressViewModel
                                                    {Name = "LG", Number = "400-819-9999"},
                        new AddressViewModel
                                                    {Name = "摩托罗拉", Number = "800-810-5050"}
                        });
            }
        }
    }
}
