/*
 * Checks the managed MipLibrary against the Java-side classes reached through JavaVM. Init with a
 * Context returns 0 and leaves that Context's Java-side object as ApplicationContext, and Init
 * with null returns NoContextError. A new MipLibrary's handle resolves to a Java-side MipLibrary.
 */
using Android.Content;
using Com.Microsoft.Informationprotection;
using Java.Interop;
using Xunit;
using JavaMipLibrary = com.microsoft.informationprotection.MipLibrary;

namespace Tests
{
    public class MipLibraryTests
    {
        [Fact]
        public void InitHandsTheContextToTheJavaSide()
        {
            Context context = new Context();

            Assert.Equal(0, MipLibrary.Init(context));
            Assert.Same(JavaVM.Resolve(context.Handle), JavaMipLibrary.ApplicationContext);

            Assert.Equal(JavaMipLibrary.NoContextError, MipLibrary.Init(null));
        }

        [Fact]
        public void NewMipLibraryHoldsAJavaSideInstance()
        {
            MipLibrary library = new MipLibrary();

            Assert.IsType<JavaMipLibrary>(JavaVM.Resolve(library.Handle));
        }
    }
}
