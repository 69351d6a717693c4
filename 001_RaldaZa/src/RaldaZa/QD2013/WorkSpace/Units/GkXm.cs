/*
 * Holds one item's string and boolean settings, plus a list of child items of the same type, so
 * items can nest into a tree. SetPropertyValue and GetPropertyValue read and write any public
 * property by name through reflection. They report failure with false or null rather than
 * throwing.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class GkXm
    {
        private string _Xh;
        private string _Mc;
        private string _Caption;
        private string _Bl;
        private bool _CanEdit;
        private string _Bjlx;
        private string _Xzfw;
        private string _DefVal;
        private string _Bz;
        private bool _IsBtx;
        private string _XxZy;
        /// <summary>
        /// Child items of the same type. The constructor starts it empty, but the setter can
        /// replace it with any list, including null.
        /// </summary>
        private List<GkXm> _GkXmList;

        public GkXm()
        {
            // Starting with an empty list lets callers add children straight away without a null
            // check.
            _GkXmList = new List<GkXm>();
        }

        public string Xh
        {
            get
            {
                return _Xh;
            }

            set
            {
                _Xh = value;
            }
        }

        public string Mc
        {
            get
            {
                return _Mc;
            }

            set
            {
                _Mc = value;
            }
        }

        public string Caption
        {
            get
            {
                return _Caption;
            }

            set
            {
                _Caption = value;
            }
        }

        public string Bl
        {
            get
            {
                return _Bl;
            }

            set
            {
                _Bl = value;
            }
        }

        public bool CanEdit
        {
            get
            {
                return _CanEdit;
            }

            set
            {
                _CanEdit = value;
            }
        }

        public string Bjlx
        {
            get
            {
                return _Bjlx;
            }

            set
            {
                _Bjlx = value;
            }
        }

        public string Xzfw
        {
            get
            {
                return _Xzfw;
            }

            set
            {
                _Xzfw = value;
            }
        }

        public string DefVal
        {
            get
            {
                return _DefVal;
            }

            set
            {
                _DefVal = value;
            }
        }

        public string Bz
        {
            get
            {
                return _Bz;
            }

            set
            {
                _Bz = value;
            }
        }

        public bool IsBtx
        {
            get
            {
                return _IsBtx;
            }

            set
            {
                _IsBtx = value;
            }
        }

        public string XxZy
        {
            get
            {
                return _XxZy;
            }

            set
            {
                _XxZy = value;
            }
        }

        public List<GkXm> GkXmList
        {
            get
            {
                return _GkXmList;
            }

            set
            {
                _GkXmList = value;
            }
        }

        /// <summary>The value entered for this field.</summary>
        public string Value { get; set; }

        /// <summary>
        /// Returns false for a null or empty name, an unknown or read-only property, or any
        /// exception while converting or setting. For example, ("CanEdit", "true") converts the
        /// string to a bool and returns true, while ("CanEdit", "yes") fails to convert and returns
        /// false.
        /// </summary>
        public bool SetPropertyValue(string name, object value)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            // Finds only public properties whose name matches exactly, including case, so "xh"
            // does not find Xh.
            var prop = this.GetType().GetProperty(name);

            if (prop != null)
            {
                if (prop.CanWrite)
                {
                    try
                    {
                        // Only string input is converted, and only for value-type targets such as
                        // the two bool properties. Any other value is passed through unchanged, so
                        // an int given for a string property fails inside SetValue and ends in the
                        // catch.
                        if (prop.PropertyType.IsValueType && value is string)
                        {
                            var _value = Convert.ChangeType(value, prop.PropertyType);

                            prop.SetValue(this, _value, null);
                        }
                        else
                        {
                            prop.SetValue(this, value, null);
                        }

                        return true;
                    }
                    catch (Exception)
                    {
                        // A conversion or assignment error is turned into false, so callers see
                        // failure only through the return value.
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the property's value boxed as object. A null result can mean an unknown name, a
        /// property with no getter, or a property whose value is null.
        /// </summary>
        public object GetPropertyValue(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var prop = this.GetType().GetProperty(name);

            if (prop != null)
            {
                if (prop.CanRead)
                {
                    return prop.GetValue(this, null);
                }
            }

            return null;
        }
    }
}
