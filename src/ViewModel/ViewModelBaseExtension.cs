/*
 * Both extensions share one static field, so the last SetName on any view model sets every view
 * model's DisplayName.
 */
using System;
using GalaSoft.MvvmLight;

namespace FillBlank.ViewModel
{
    public static class ViewModelBaseExtension
    {
        public static String _Name;
        public static void SetName(this ViewModelBase vmb, string str)
        {
            _Name = str;
        }
        public static String DisplayName(this ViewModelBase vmb)
        {
            return _Name;
        }
    }
}
