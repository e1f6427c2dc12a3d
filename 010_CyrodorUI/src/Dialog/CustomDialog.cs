/*
 * Shows dialogs as children of one static full-screen ConstraintContainer that sits on a layer
 * keyed by LAYER_KEY, and every CustomDialog instance shares that container. The static
 * constructor resolves the layer service and builds the container once, and
 * ResetMainContainerIfNeeded rebuilds it whenever its native element is gone. Show adds the
 * dialog, installs a tap handler on the container and shows the layer. Close removes the dialog,
 * hides the layer and then runs the callback that Show stored.
 */
using System;
using System.Collections.Generic;

using Cyrodor.UI.Injection;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Dialog
{
    public class CustomDialog : ConstraintContainer, IDialog
    {
        /// <summary>
        /// Shared by all instances: Show shows this layer and Close hides it.
        /// </summary>
        public const string LAYER_KEY = "CustomDialogLayerKey";
        private static ILayerService LayerService { get; }
        /// <summary>
        /// Holds every shown CustomDialog as a child, and its click action always belongs to the
        /// dialog shown most recently.
        /// </summary>
        private static ConstraintContainer _mainContainer;
        // Will be called when the dialog is dismissed, whether by user action or someone calling Close.
        private Action dismissAction;

        /// <summary>
        /// Checked only by the container tap in Show; calling Close directly ignores it.
        /// </summary>
        public bool IsDismissible { get; set; } = true;

        public CustomDialog()
            : base(typeof(IUIElementStyleImplementor), ConstraintContainer.Style)
        {
        }

        public CustomDialog(IUIElementStyleProxy style)
            : base(typeof(IUIElementStyleImplementor), style)
        {

        }

        /// <summary>
        /// Runs after Close when the container is tapped on a dismissible dialog; a direct Close
        /// call never runs it.
        /// </summary>
        public Action OnCancel { get; set; }

        private static void ResetMainContainerIfNeeded()
        {
            // A null container and a container whose native element has been released both lead to
            // a rebuild.
            if (_mainContainer?.NativeElement == null)
            {
                SetupMainContainer();
            }
        }

        private static void SetupMainContainer()
        {
            // Create a ConstraintContainer that spans the absolute entirety of the screen.
            _mainContainer = new ConstraintContainer()
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
            };

            LayerService.AddToLayer(LAYER_KEY, _mainContainer);
        }

        #region IDialog

        /// <summary>
        /// The callback runs last, so if it shows another dialog, that dialog's Show runs after the
        /// layer has been hidden and can show the layer again.
        /// </summary>
        public void Close()
        {
            _mainContainer.RemoveChild(this);
            LayerService.HideLayer(LAYER_KEY);

            dismissAction?.Invoke();
        }

        public void Show(Action onDismissed)
        {
            // If the dialog has no native element to show, just execute the callback and get out.
            if (NativeElement == null)
            {
                // Nothing is added or stored here, so the caller's dismissal flow continues at
                // once.
                onDismissed?.Invoke();
                return;
            }

            ResetMainContainerIfNeeded();

            // Replaces any earlier callback; only the most recent Show's callback runs on Close.
            dismissAction = onDismissed;

            _mainContainer.AddChild(this);
            // Replaces the container's previous handler with one bound to this dialog, which
            // closes it before OnCancel runs.
            _mainContainer.SetClickAction(() =>
            {
                if (IsDismissible)
                {
                    Close();

                    OnCancel?.Invoke();
                }
            }, true);

            LayerService.ShowLayer(LAYER_KEY);
        }

        #endregion

        protected CustomDialog(Type styleImpType, IUIElementStyleProxy style, Dictionary<string, object> createInfo = null)
            : base(styleImpType, style, createInfo)
        {
        }

        protected CustomDialog(Type styletypeImp, IUIElementStyleProxy style)
            : base(styletypeImp, style)
        {
        }

        /// <summary>
        /// Runs once, before the first use of the type, so the service and container exist before
        /// any Show or Close.
        /// </summary>
        static CustomDialog()
        {
            if (LayerService == null)
            {
                LayerService = ServiceLocator.GetService<ILayerService>();

                SetupMainContainer();
            }
        }
    }
}
