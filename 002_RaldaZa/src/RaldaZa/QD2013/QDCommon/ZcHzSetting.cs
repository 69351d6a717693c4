/*
 * Carries a single switch, AutoMoveDown, which defaults to false.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class ZcHzSetting
    {
        public bool AutoMoveDown { get; set; }

        public ZcHzSetting()
        {
        }
    }
}
