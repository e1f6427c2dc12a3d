/*
 * Keeps a table from cross-platform element types to builders that create the matching Android
 * view, and creates views on request. The constructor registers the default builders,
 * EnableLayoutDebug swaps five of them for debug variants, and AddComponent and ReplaceComponent
 * let callers add or override entries. MakeNativeObject looks up the element's runtime type, falls
 * back to its direct base type and caches that match, then invokes the builder with the optional
 * additional-info dictionary. Builders fetch the application context or the current activity from
 * the container each time they run.
 */
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Cyrodor.UI.App;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Math = System.Math;
using Orientation = Android.Widget.Orientation;

namespace Cyrodor.UI.Factory
{
    public class ComponentImplementorFactoryImp : IComponentImplementorFactory
    {
        /// <summary>
        /// The same container passed to the constructor; the debug builders and MakeComponent read
        /// it after construction.
        /// </summary>
        private readonly IContainer serviceContainer;
        /// <summary>
        /// Keyed by exact runtime type. Each builder receives the additional-info dictionary, which
        /// may be null, and returns the new native object. MakeNativeObject also stores here the
        /// builders it resolved for subclasses through their base type.
        /// </summary>
        private readonly Dictionary<Type, Func<Dictionary<string, object>, IDisposable>> constructorDictionnary = new Dictionary<Type, Func<Dictionary<string, object>, IDisposable>>();

        public ComponentImplementorFactoryImp(IContainer container)
        {
            serviceContainer = container;
            // Each builder resolves its context when invoked, not when registered, so it uses
            // whatever the container returns at creation time.
            constructorDictionnary.Add(typeof(UIElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var view = new global::Android.Views.View(context);
                return view;
            });
            constructorDictionnary.Add(typeof(ImageElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var imageView = new CyrodorAsyncImageView(context);
                // Adjusting view bounds lets the view resize to keep the drawable's aspect ratio.
                imageView.SetAdjustViewBounds(true);
                imageView.ClipToOutline = true;       // For rounded corners
                return imageView;
            });
            constructorDictionnary.Add(typeof(ButtonElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // A null transformation method shows the text exactly as set, without the theme's
                // case transformation. The button also drops the extra font padding above and
                // below the glyphs, and a null state list animator removes the pressed elevation
                // animation.
                var button = new global::Android.Widget.Button(context) {TransformationMethod = null,};
                button.SetIncludeFontPadding(false);
                button.StateListAnimator = null;
                return button;
            });
            constructorDictionnary.Add(typeof(EditTextElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var text = new EditText(context);
                text.SetIncludeFontPadding(false);
                text.SetCursorVisible(true);
                return text;
            });
            constructorDictionnary.Add(typeof(TextElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // Text elements use SCTextView with font padding removed and no transformation
                // method, so text appears as set.
                var text = new SCTextView(context);
                text.SetIncludeFontPadding(false);
                text.TransformationMethod = null;
                return text;
            });
            constructorDictionnary.Add(typeof(WebViewElement), info =>
            {
                // Uses the current activity from IActivityService rather than the application
                // context, as do LoaderElement and ToggleElement, so an activity must be available
                // when these elements are created.
                Activity activityRef = container.GetService<IActivityService>().Activity;
                var webView = new WebView(activityRef)
                {
                    Settings =
                    {
                        SaveFormData = true,
                        JavaScriptEnabled = true,
                        DomStorageEnabled = true
                    },
                };
                return webView;
            });
            constructorDictionnary.Add(typeof(SeekBarElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new CyrodorSeekBar(context);
            });
            constructorDictionnary.Add(typeof(UIElementAbsoluteContainer), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // Absolute containers, constraint containers and toggle description components all
                // get a plain ConstraintLayout; EnableLayoutDebug swaps all three to
                // ConstraintLayoutDebug.
                return new ConstraintLayout(context);
            });
            constructorDictionnary.Add(typeof(UIElementStackContainer), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();

                var layout = new PercentLinearLayout(context);
                // Turning off baseline alignment stops the layout from lining children up on their
                // text baselines. Children stack vertically unless changed later.
                layout.BaselineAligned = false;
                layout.Orientation = Orientation.Vertical;

                return layout;
            });
            constructorDictionnary.Add(typeof(LoaderElement), info =>
            {
                Activity activityRef = container.GetService<IActivityService>().Activity;
                // Indeterminate mode shows a continuous animation without a progress value.
                var loader = new ProgressBar(activityRef) { Indeterminate = true };
                return loader;
            });
            constructorDictionnary.Add(typeof(HeaderElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new HeaderLayout(context);
            });
            constructorDictionnary.Add(typeof(ImageButtonElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new ImageButton(context);
            });
            constructorDictionnary.Add(typeof(HorizontalScrollElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // FillViewport stretches content smaller than the viewport to fill it; the
                // vertical scroll view is set the same way.
                var scrollView = new PercentHorizontalScrollView(context)
                {
                    FillViewport = true
                };
                return scrollView;
            });
            constructorDictionnary.Add(typeof(VerticalScrollElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var scrollView = new PercentScrollView(context)
                {
                    FillViewport = true
                };
                return scrollView;
            });
            constructorDictionnary.Add(typeof(ListElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var listView = new CyrodorListView(context);
                // Single choice mode lets the list keep at most one checked item.
                listView.ChoiceMode = ChoiceMode.Single;
                return listView;
            });
            constructorDictionnary.Add(typeof(ToggleElement), info =>
            {
                Activity activityRef = container.GetService<IActivityService>().Activity;
                var toggle = new SwitchCompat(activityRef);
                return toggle;
            });
            constructorDictionnary.Add(typeof(ToggleDescriptionComponent), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var multiMode = new ConstraintLayout(context);
                return multiMode;
            });
            constructorDictionnary.Add(typeof(ImageTextButtonElement), info =>
            {
                // Unlike ButtonElement, this plain Button keeps its default transformation method,
                // font padding and state list animator.
                Context context = container.GetService<AndroidApplicationContext>();
                var button = new Button(context);
                return button;
            });
            constructorDictionnary.Add(typeof(ShapeElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var shape = new ShapeView(context);
                return shape;
            });
            constructorDictionnary.Add(typeof(UICellElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var cell = new AndroidCellView(context);
                // The cell fills the list's width. Its height needs info to be non-null and to
                // hold "heightId" as a boxed int in dp: a missing key throws KeyNotFoundException,
                // and another boxed type throws InvalidCastException. The converted pixel height
                // is rounded with Math.Round, which rounds halves to even, so 96.5 becomes 96.
                cell.LayoutParameters =
                    new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                 (int)Math.Round(AndroidUtils.ConvertDpToPixels((int)info["heightId"])));
                return cell;
            });
            constructorDictionnary.Add(typeof(CollectionElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // Collections get a bare RecyclerView; no layout manager or adapter is set here.
                var collection = new RecyclerView(context);
                return collection;
            });
            constructorDictionnary.Add(typeof(UIForegroundWindow), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                var view = new CyrodorLayerView(context);
                return view;
            });
            constructorDictionnary.Add(typeof(ConstraintContainer), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new ConstraintLayout(context);
            });
            constructorDictionnary.Add(typeof(GuidelineElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new Guideline(context);
            });
            constructorDictionnary.Add(typeof(BarrierElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new Barrier(context);
            });
            constructorDictionnary.Add(typeof(ChainElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                // Chains are backed by a ConstraintLayout Placeholder view.
                return new Placeholder(context);
            });
            constructorDictionnary.Add(typeof(MultilineStackElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                return new CyrodorMultilineStackView(context);
            });
            constructorDictionnary.Add(typeof(TimePickerElement), info =>
            {
                Context context = container.GetService<AndroidApplicationContext>();
                TimePicker timePicker = new TimePicker(new ContextThemeWrapper(context, 16974391));
                // Blocking descendant focus keeps the picker's inner views from taking focus.
                timePicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
                return timePicker;
            });
            constructorDictionnary.Add(typeof(AppleSignInElement), info => {
                Context context = container.GetService<AndroidApplicationContext>();
                // Only an empty View is created for this element type; ReplaceComponent can
                // register a different builder.
                var appleSignInNativeView = new global::Android.Views.View(context);
                return appleSignInNativeView;
            });
            constructorDictionnary.Add(typeof(LottieAnimationElement), info =>
            {
                // The registered application context must be a CyrodorApplication; any other type
                // makes this cast throw InvalidCastException.
                CyrodorApplication application = (CyrodorApplication)container.GetService<AndroidApplicationContext>();
                LottieAnimationViewAndroid animationView = new LottieAnimationViewAndroid(application);
                return animationView;
            });
        }

        /// <summary>
        /// Overwrites the builders for the foreground window, both ConstraintLayout containers, the
        /// toggle description and the cell with debug variants. Only views built afterwards are
        /// affected, and subclasses already cached by MakeNativeObject keep the builder they
        /// resolved earlier. Call this before building any element.
        /// </summary>
        public void EnableLayoutDebug()
        {
            constructorDictionnary[typeof(UIForegroundWindow)] = info =>
            {
                Context context = serviceContainer.GetService<AndroidApplicationContext>();
                var view = new CyrodorLayerViewDebug(context);
                return view;
            };
            constructorDictionnary[typeof(UIElementAbsoluteContainer)] = info =>
            {
                Context context = serviceContainer.GetService<AndroidApplicationContext>();
                return new ConstraintLayoutDebug(context);
            };
            constructorDictionnary[typeof(ConstraintContainer)] = info =>
            {
                Context context = serviceContainer.GetService<AndroidApplicationContext>();
                return new ConstraintLayoutDebug(context);
            };
            constructorDictionnary[typeof(ToggleDescriptionComponent)] = info =>
            {
                Context context = serviceContainer.GetService<AndroidApplicationContext>();
                var multiMode = new ConstraintLayoutDebug(context);
                return multiMode;
            };
            constructorDictionnary[typeof(UICellElement)] = info =>
            {
                Context context = serviceContainer.GetService<AndroidApplicationContext>();
                var cell = new AndroidCellViewDebug(context);
                // Same heightId requirement and rounding as the regular cell builder.
                cell.LayoutParameters =
                    new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                 (int)Math.Round(AndroidUtils.ConvertDpToPixels((int)info["heightId"])));
                return cell;
            };
        }

        public void AddComponent(Type componentType,
                                 Func<Dictionary<string, object>, IDisposable> createComponent)
        {
            // Dictionary.Add throws ArgumentException when the type already has a builder,
            // including the defaults from the constructor; ReplaceComponent overrides instead.
            constructorDictionnary.Add(componentType, createComponent);
        }

        public void ReplaceComponent(Type componentType,
                                     Func<Dictionary<string, object>, IDisposable>
                                     createComponent)
        {
            // Indexer assignment inserts or overwrites, so this works whether or not the type was
            // already registered.
            constructorDictionnary[componentType] = createComponent;
        }

        /// <summary>
        ///     Make an arbitrary component that is not <seealso cref="INativeProperty" />
        /// </summary>
        /// <typeparam name="TType">The type of component to make</typeparam>
        public TType MakeComponent<TType>() where TType : class
        {
            // Resolved by the service container, not the builder table, so AddComponent
            // registrations have no effect here.
            var component = serviceContainer.GetService<TType>();
            return component;
        }

        public IDisposable MakeNativeObject(INativeProperty element,
                                            Dictionary<string, object> additionalInfo = null)
        {
            try
            {
                // Only the direct base type is tried after the exact type; deeper ancestors are
                // not searched. A base-type match is stored under the runtime type, so later calls
                // for that subclass find it directly.
                if (!constructorDictionnary.TryGetValue(element.GetType(), out var contructor))
                    if (constructorDictionnary.TryGetValue(element.GetType()
                                                                  .BaseType, out contructor))
                        try
                        {
                            constructorDictionnary.Add(element.GetType(), contructor);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Element: " + element + " " + e);
                        }
                // additionalInfo is passed through as given, possibly null. If neither type had a
                // builder, contructor is still null and invoking it throws. Such a failure, like
                // any builder exception, is written to the console with the element and rethrown.
                return contructor(additionalInfo);
            }
            catch (Exception e)
            {
                Console.WriteLine("Element: " + element + " " + e);
                // throw; keeps the original exception and stack trace for the caller.
                throw;
            }
        }
    }
}
