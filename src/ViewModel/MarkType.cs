/*
 * Enumerates five mark names with explicit values from 6 down to 2.
 */
namespace FillBlank.ViewModel
{
    public enum MarkType
    {
       отлично = 6, 
       хорошо = 5, 
       удовлетворительно = 4, 
       зачтено = 3,
       x = 2,
    }



}
