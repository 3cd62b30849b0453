/*
 * A bindable pair of an integer key and an arbitrary object value, plus display text. Each setter
 * raises PropertyChanged so bound views refresh.
 */
using GalaSoft.MvvmLight;
using System;

namespace Common.Public.Models
{
    [Serializable]
    public class KeyAndValue : ObservableObject
    {
        private object _value;

        private int _key;

        private string _displayName;

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        public int Key
        {
            get { return _key; }
            set
            {
                _key = value;
                RaisePropertyChanged("Key");
            }
        }


        /// <summary>
        /// The property and its change notification both use this spelling, so bindings must use it
        /// too.
        /// </summary>
        public string DispalyName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                RaisePropertyChanged("DispalyName");
            }
        }

        /// <summary>
        /// Returns the display text, so controls that show the object without a template show that
        /// text; it is null if unset.
        /// </summary>
        public override string ToString()
        {
            return this.DispalyName;
        }
    }

}
