/*
 * A Freezable that holds one FilterStatusObject in the FilterSO dependency property, null by
 * default, so the object can be set or bound from XAML.
 */
using System.Windows;
using ZWaveZniffer.Models;

namespace ZWaveZnifferUI.ViewModel
{
    public class FilterStatusObjectReference : Freezable
    {
        public static readonly DependencyProperty FilterStatusObjectProperty = DependencyProperty.Register("FilterSO", typeof(FilterStatusObject), typeof(FilterStatusObjectReference), new PropertyMetadata(null));

        public FilterStatusObjectReference()
        { 
        }

        public FilterStatusObject FilterSO
        {
            get { return (FilterStatusObject)GetValue(FilterStatusObjectProperty); }
            set { SetValue(FilterStatusObjectProperty, value); }
        }

        /// <summary>
        /// Freezable calls this to create new instances when copying; it returns an empty one.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new FilterStatusObjectReference();
        }
    }
}
