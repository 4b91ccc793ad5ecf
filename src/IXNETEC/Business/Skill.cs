/*
 * A skill holding only a settable icon string, with no behaviour.
 */
namespace IXNETEC.Business
{
    public class Skill
    {
        public string Icon { get; set; }
    }
}
