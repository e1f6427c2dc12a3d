/*
 * Writes the Android view hierarchy to the debug log as an indented text tree. The entry point
 * without a view takes the layer service's main layer, casts it to INativeProperty and passes its
 * native element to the object overload. That overload builds the text in a StringBuilder and logs
 * it under the "wellelor_ui" tag. PrintLayoutStructureInternal walks the tree depth first. For
 * each view it writes one line from GetLayoutInfo, which holds the resource name, the runtime type
 * name and the handle in lowercase hex.
 */
#region Usings

using System;
using System.Linq;
using System.Text;
using Android.Views;
using Android.Widget;
using Wellelor.Core.Service;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

#endregion

namespace Wellelor.Android
{
    public class LayoutDebugHelperImpl : ILayoutDebugHelper
    {
        private readonly ILayerService layerService;

        public LayoutDebugHelperImpl(ILayerService layerService)
        {
            this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
        }

        public void PrintNativeLayoutStructure(bool showConstraints = true)
        {
            // The direct cast throws if MainLayer does not implement INativeProperty; the "as
            // View" yields null for a non-View element, and the overload then logs nothing.
            var firstVisualElement = ((INativeProperty)this.layerService.MainLayer).NativeElement as View;
            this.PrintNativeLayoutStructure(firstVisualElement, showConstraints);
        }

        public void PrintNativeLayoutStructure(object nativeElement, bool showAdvancedDebugInfo = true)
        {
            // Input that is not an Android View, including null, is ignored and nothing is logged.
            var visualElement = nativeElement as global::Android.Views.View;
            if (visualElement != null)
            {
                var sb = new StringBuilder();
                sb.AppendLine();
                PrintLayoutStructureInternal(sb, nativeElement as global::Android.Views.View, showAdvancedDebugInfo);
                sb.AppendLine();
                Logs.Debug(sb.ToString(), "wellelor_ui");
            }
        }

        private static string GetLayoutInfo(global::Android.Views.View nativeElement)
        {
            var viewId = nativeElement.Id;
            var viewName = "<no identifier>";
            try
            {
                // Skips ids that cannot name a resource, such as 0 and -1 (View.NO_ID); the lookup
                // goes against system resources, so app ids can throw NotFoundException and keep
                // "<no identifier>".
                if (viewId != int.MaxValue
                    && viewId != int.MinValue
                    && viewId != 0
                    && viewId != -1)
                {
                    viewName = global::Android.Content.Res.Resources.System.GetResourceName(viewId);
                }
            }
            catch (global::Android.Content.Res.Resources.NotFoundException)
            {
                // ignore
            }

            var viewType = nativeElement.GetType().Name;
            var viewTypeName = viewType;
            // Example line: "VIEW - <no identifier> LinearLayout (0x7ffc1a20)".
            return $"VIEW - {viewName} {viewTypeName} (0x" + nativeElement.Handle.ToString("X").ToLowerInvariant() + ")";
        }

        private void PrintLayoutStructureInternal(StringBuilder sb, global::Android.Views.View nativeElement, bool showAdvancedDebugInfo = true, int indent = 0)
        {
            if (nativeElement == null)
            {
                return;
            }

            // Example prefixes: depth 0 gives " ", depth 1 gives "   |-  ", depth 3 gives "   |
            // |   |-  ", with one "   |" for each ancestor level past the first.
            var indentString = string.Empty;
            if (indent > 1)
            {
                indentString += string.Join("", Enumerable.Repeat("   |", indent-1));
            }

            if (indent > 0)
            {
                indentString += "   |-  ";
            }
            else
            {
                indentString += " ";
            }

            sb.AppendLine(indentString + GetLayoutInfo(nativeElement));

            // Print out potential hostViewGroup
            var innerViewGroup = nativeElement as global::Android.Views.ViewGroup;
            // A view that is not a ViewGroup counts as having 0 children, which ends the recursion
            // at leaves.
            var childCount = innerViewGroup?.ChildCount ?? default;
            if (innerViewGroup != null && childCount > 0)
            {
                for (var i = 0; i < childCount; i++)
                {
                    var childView = innerViewGroup.GetChildAt(i);
                    this.PrintLayoutStructureInternal(sb, childView, showAdvancedDebugInfo, indent+1);
                }
            }
        }
    }
}
