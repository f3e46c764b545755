/*
 * Base class for view models. SetProperty stores a new value and raises PropertyChanged only when
 * the value differs from the old one.
 */
using System;
using System.ComponentModel;

namespace EasyMP_Monitor.ViewModel
{
    // 共通的なViewModel基底クラス。
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual bool SetProperty<T>(
            ref T field, T value,
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // object.Equals compares by value where the type overrides Equals, so assigning an
            // equal string returns false without notifying.
            if (object.Equals(field, value))
            {
                return false;
            }

            field = value;
            // Copying the delegate to a local keeps the null check and the invocation on the same
            // handler list.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
            return true;
        }

        /// <summary>
        /// Raises PropertyChanged for a name given explicitly, without comparing or storing any
        /// value.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
