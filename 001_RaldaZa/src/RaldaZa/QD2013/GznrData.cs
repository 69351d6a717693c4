/*
 * Carries one string value, MC, with no other behaviour.
 */
namespace RaldaZa.QD2013
{
    public class GznrData
    {
        public string MC { get; set; }
    }

}
