/*
 * Builds an Android ColorStateList step by step from color and state-set pairs kept in two
 * parallel lists, and rebuilds the native list after each change. A wildcard entry mapped to black
 * is added first and stays last, so it is the fallback when no earlier state matches.
 * ColorStateList stays null until the first SetColorForState call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Cyrodor.UI.Widget
{
    public class ColorStateListWrapper : IDisposable
    {
        private List<int> colors = new List<int>();
        private List<int[]> states = new List<int[]>();

        public ColorStateListWrapper()
        {
            this.states.Add(StateSet.WildCard.ToArray());
            this.colors.Add((int)Android.Graphics.Color.Black);
        }

        public ColorStateList ColorStateList { get; private set; }

        public void Dispose()
        {
            this.colors.Clear();
            this.colors = null;
            this.states.Clear();
            this.states = null;
            this.ColorStateList?.Dispose();
            this.ColorStateList = null;
        }

        public void SetColorForState(int color, int[] stateSet)
        {
            // Contains and IndexOf compare arrays by reference. Only the same array instance
            // updates an existing entry; an equal but new array is added as another entry.
            if (this.states.Contains(stateSet))
                this.colors[this.states.IndexOf(stateSet)] = color;
            else
            {
                // Inserting at the front keeps new states ahead of the wildcard, because a
                // ColorStateList uses the first state that matches.
                this.states.Insert(0, stateSet);
                this.colors.Insert(0, color);
            }

            this.ColorStateList = new ColorStateList(this.states.ToArray(), this.colors.ToArray());
        }
    }
}
