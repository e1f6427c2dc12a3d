/*
 * Prints a native layout structure, the default one or a given element's, optionally with extra
 * detail.
 */
namespace Wellelor.Core.Service
{
    public interface ILayoutDebugHelper
    {
        void PrintNativeLayoutStructure(bool showConstraints = true);

        void PrintNativeLayoutStructure(object nativeElement, bool showAdvancedDebugInfo = true);
    }
}
