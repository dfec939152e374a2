// The Android resource ids of the resources under Resources/ that the code names, as
// Xamarin.Android's build generates them for this project.
namespace MathEquals.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int splash = 0x7f030000;
        }

        public partial class Raw
        {
            public const int ButtonFlip = 0x7f050000;
        }
    }
}
