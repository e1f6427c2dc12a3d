/*
 * Keeps a list of binding entries, each remembering the last value it reported, and watches one
 * source at a time. Bindings run through Attach when the source is set or when they are added
 * while a source exists, and through OnSourcePropertyChanged on later notifications. A lock guards
 * the list, but callbacks always run over a snapshot copy outside that lock, so a callback can add
 * bindings without disturbing the loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Property bindings on an INotifyPropertyChanged source. Each binding applies when the source
    /// is of its source type: it runs once when the source is attached and again whenever the
    /// named property changes (a value binding only when the value differs, with the old and new
    /// values). Setting another source moves every binding to it.
    /// </summary>
    public class Binding : IDisposable
    {
        /// <summary>
        /// Getter reads the property from a source cast to SourceType. Changed receives (old, new).
        /// LastValue holds the value last reported, so the next change can be compared with it and
        /// passed as old.
        /// </summary>
        private sealed class Entry
        {
            public Type SourceType;
            public string PropertyName;
            public Func<object, object> Getter;
            public Action<object, object> Changed;
            public object LastValue;
        }

        public INotifyPropertyChanged BindingSource
        {
            get => bindingSource;
            set
            {
                if (bindingSource != null)
                {
                    bindingSource.PropertyChanged -= OnSourcePropertyChanged;
                }
                bindingSource = value;
                if (bindingSource != null)
                {
                    bindingSource.PropertyChanged += OnSourcePropertyChanged;
                    // Attach reports each matching entry even when the value equals LastValue, so
                    // attaching a source always fires its bindings once.
                    foreach (Entry entry in Snapshot())
                    {
                        Attach(entry);
                    }
                }
            }
        }

        public void Bind<TSrc>(Expression<Func<TSrc, object>> property, Action action)
        {
            Func<TSrc, object> getter = property.Compile();
            // LastValue starts at null here, and the callback ignores both the old and the new
            // value.
            Add(property.Body, typeof(TSrc), source => getter((TSrc)source), (old, value) => action(), null);
        }

        public void Bind<TSrc, TVal>(Expression<Func<TSrc, TVal>> property, BindingDelegate<TVal> action)
        {
            Func<TSrc, TVal> getter = property.Compile();
            // LastValue starts at default(TVal), so the first Attach reports that default as old;
            // for example, an int binding first gets old 0.
            Add(property.Body, typeof(TSrc), source => getter((TSrc)source), (old, value) => action((TVal)old, (TVal)value), default(TVal));
        }

        public void Dispose()
        {
            // Setting null unsubscribes from the source first, so no notification reaches the list
            // while it is cleared.
            BindingSource = null;
            lock (entries)
            {
                entries.Clear();
            }
        }

        private void Add(Expression body, Type sourceType, Func<object, object> getter, Action<object, object> changed, object initial)
        {
            // A conversion (e.g. bool to bool? or a value type to object) wraps the member access.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }
            // Only the outermost member's name is kept: for x => x.A.B the entry reacts to
            // notifications named B. A method call or any other non-member body throws
            // ArgumentException.
            var member = body as MemberExpression ?? throw new ArgumentException("The binding expression must name a property of the source");
            var entry = new Entry
            {
                SourceType = sourceType,
                PropertyName = member.Member.Name,
                Getter = getter,
                Changed = changed,
                LastValue = initial
            };
            lock (entries)
            {
                entries.Add(entry);
            }
            // A binding added while a source is set runs at once, just like the bindings that
            // existed when the source was attached.
            if (bindingSource != null)
            {
                Attach(entry);
            }
        }

        private void Attach(Entry entry)
        {
            object source = bindingSource;
            // A source of another type is skipped silently, and LastValue stays as it was until a
            // matching source arrives.
            if (source == null || !entry.SourceType.IsInstanceOfType(source))
            {
                return;
            }
            object old = entry.LastValue;
            object value = entry.Getter(source);
            entry.LastValue = value;
            entry.Changed(old, value);
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores events from any object other than the current source.
            if (sender != bindingSource)
            {
                return;
            }
            foreach (Entry entry in Snapshot())
            {
                // A null or empty property name means any property may have changed, so every
                // entry whose type matches rechecks its value.
                if ((string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == entry.PropertyName) && entry.SourceType.IsInstanceOfType(sender))
                {
                    object old = entry.LastValue;
                    object value = entry.Getter(sender);
                    // object.Equals compares boxed values by value, so an int going from 3 to 3
                    // raises nothing. LastValue moves only when the callback fires.
                    if (!Equals(old, value))
                    {
                        entry.LastValue = value;
                        entry.Changed(old, value);
                    }
                }
            }
        }

        /// <summary>
        /// Copying under the lock lets callbacks run without holding it, even if they call Add or
        /// Dispose.
        /// </summary>
        private Entry[] Snapshot()
        {
            lock (entries)
            {
                return entries.ToArray();
            }
        }

        private readonly List<Entry> entries = new List<Entry>();
        private INotifyPropertyChanged bindingSource;
    }
}
