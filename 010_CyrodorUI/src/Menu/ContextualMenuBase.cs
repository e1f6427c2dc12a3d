/*
 * Shows and hides a contextual menu on a canvas supplied through MenuCanvas. ShowMenu attaches the
 * chosen view to the menu container, lets the subclass place the container, then adds the fade and
 * the container to the canvas. HideMenu takes both off again, at once or after fading, and Remove
 * raises OnMenuHidden. Reset and Dispose detach the view and clear state.
 */
using System;
using Cyrodor.UI.Animation.Implementation;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// A contextual menu drawn on the menu canvas: a fade layer over the canvas and, above it, the
    /// menu container holding ContextualMenuView, placed by the subclass.
    /// </summary>
    public abstract class ContextualMenuBase : IContextualMenu
    {
        protected ContextualMenuBase()
        {
            fade = new UIElement { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent };
            ContextualMenuContainer = new ConstraintContainer();
        }

        public IUIElementContainer ContextualMenuContainer { get; }

        public bool IsHidden { get; private set; } = true;

        public IAnchor Anchor { get; set; }

        public Color BackgroundColor { get; set; } = Color.TRANSPARENT;

        public IUIElement ContextualMenuView { get; set; }

        public Color FadeColor { get; set; } = Color.TRANSPARENT;

        public IUIElementContainer MenuCanvas
        {
            set => canvas = value;
        }

        public event EventHandler OnMenuHidden;

        public void ShowMenu()
        {
            // Nothing happens while the menu is shown, or when there is no canvas or no view;
            // after Dispose the canvas is null, so the menu never shows again.
            if (!IsHidden || canvas == null || ContextualMenuView == null)
            {
                return;
            }
            IsHidden = false;
            fade.BackgroundColor = FadeColor;
            // An earlier animated hide left the fade at zero opacity, so it is restored here.
            fade.Opacity = 1;
            ContextualMenuContainer.BackgroundColor = BackgroundColor;
            // The same view is not added again; a different one replaces the old view in the
            // container.
            if (shownView != ContextualMenuView)
            {
                if (shownView != null)
                {
                    ContextualMenuContainer.RemoveChild(shownView);
                }
                shownView = ContextualMenuView;
                ContextualMenuContainer.AddChild(shownView);
            }
            // Placement runs before the container is attached to the canvas.
            Place(ContextualMenuContainer, canvas, Anchor);
            canvas.AddChild(fade);
            canvas.AddChild(ContextualMenuContainer);
        }

        public void HideMenu(bool isAnimated)
        {
            if (IsHidden)
            {
                return;
            }
            IsHidden = true;
            if (!isAnimated)
            {
                Remove();
                return;
            }
            // The container vanishes at once while the fade animates out over 200 ms; Remove runs
            // when the animation ends, cancelled or not, so OnMenuHidden fires only then.
            var fadeOut = new AlphaAnimation(fade) { ToAlpha = 0, Duration = FadeDurationMs };
            fadeOut.OnAnimationEndAction = cancelled => Remove();
            ContextualMenuContainer.Opacity = 0;
            fadeOut.Start();
        }

        public void Reset()
        {
            HideMenu(false);
            if (shownView != null)
            {
                ContextualMenuContainer.RemoveChild(shownView);
                shownView = null;
            }
            ContextualMenuView = null;
            Anchor = null;
        }

        public void Dispose()
        {
            // Reset hides without animation, so listeners still hear OnMenuHidden before they are
            // cleared.
            Reset();
            OnMenuHidden = null;
            canvas = null;
        }

        /// <summary>
        /// Sizes and places the menu container on the canvas.
        /// </summary>
        protected abstract void Place(IUIElementContainer container, IUIElementContainer canvas, IAnchor anchor);

        private void Remove()
        {
            canvas?.RemoveChild(ContextualMenuContainer);
            canvas?.RemoveChild(fade);
            // Opacity is restored so the next ShowMenu is visible.
            ContextualMenuContainer.Opacity = 1;
            OnMenuHidden?.Invoke(this, EventArgs.Empty);
        }

        private const int FadeDurationMs = 200;
        private readonly UIElement fade;
        private IUIElementContainer canvas;
        private IUIElement shownView;
    }
}
