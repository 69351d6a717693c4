/*
 * Holds one action entry read from an XML element. The constructor pulls four attributes through
 * the framework's attribute extension methods into caption, tag, visible and value. The properties
 * then expose these fields with plain get and set.
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.Framework.Extension;
    using System.Xml.Linq;

    public class ZzslAction
    {
        private string caption;
        private string tag;
        private bool visible;
        private double value;

        /// <summary>
        /// Each attribute name comes from a Marsbs3Rmfa call with a fixed number. Visible is read
        /// as bool and Value as double, with false and 0.0 passed as their defaults.
        /// </summary>
        public ZzslAction(XElement e)
        {
            this.Catption = e.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159892));
            this.Tag = e.AttribAsString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159912));
            this.Visible = e.AttribAs<bool>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153480), false);
            this.Value = e.AttribAs<double>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13246), 0.0);
        }

        /// <summary>
        /// The property is spelled Catption, and any code reading or setting the caption must use
        /// that name.
        /// </summary>
        public string Catption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
            }
        }

        public string Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
            }
        }

        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
