// Stand-in for the wrapped Java library: the Java side of com.microsoft.informationprotection.MipLibrary,
// found by the stand-in Java VM through that JNI name.
namespace com.microsoft.informationprotection
{
    public class MipLibrary
    {
        public const int NoContextError = -1;

        public MipLibrary()
        {
        }

        // The context that the last successful Init kept as the library's application context.
        public static android.content.Context ApplicationContext { get; private set; }

        public static int Init(android.content.Context context)
        {
            if (context == null)
            {
                return NoContextError;
            }
            ApplicationContext = context;
            return 0;
        }
    }
}
