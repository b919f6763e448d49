/*
 * Carries a single GradeName entity in the settable property Name.
 */
using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    public class GradeNameMessageCommunicator
    {
        public GradeName Name { get; set; }
    }
}
