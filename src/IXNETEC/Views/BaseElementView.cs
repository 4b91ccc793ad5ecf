using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace IXNETEC.Views
{
    /// <summary>
    /// An element of a list inside a panel's scroll view.
    /// </summary>
    public class BaseElementView : BaseView
    {
        protected readonly List<IDisposable> Disposables = new List<IDisposable>();
        protected ScrollRect ScrollRect;

        public void ClearDisposables()
        {
            foreach (IDisposable disposable in Disposables) {
                disposable.Dispose();
            }
            Disposables.Clear();
        }

        /// <summary>
        /// Finds the scroll view the element now stands in.
        /// </summary>
        public void UpdateScrollRect()
        {
            ScrollRect = GetComponentInParent<ScrollRect>();
        }
    }
}
