/*
 * Carries a single Grade entity in the settable property Grd.
 */
using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    public class GradeMessageCommunicator
    {
        public  Grade Grd { get; set; }
    }
}
