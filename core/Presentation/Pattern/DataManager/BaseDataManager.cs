/*
 * Base for data managers that tie a model to a view and hold a list of data points. The
 * constructor stores both references and creates the empty Controls list. Dispose clears the list
 * and drops it, so Controls is null afterward and any later use, a second Dispose included, throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Pattern.Model.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Pattern.DataManager
{
    internal abstract class BaseDataManager : IDisposable
    {
        protected IModel Model { get; private set; }
        protected IBaseView View { get; private set; }
        protected List<IBaseDataPoint> Controls { get; private set; }


        protected BaseDataManager(IModel baseModel_, IBaseView baseView_)
        {
            Model = baseModel_;
            View = baseView_;
            InitInstance();
        }

        private void InitInstance()
        {
            Controls = new List<IBaseDataPoint>();
        }

        public void Dispose()
        {
            Controls.Clear();
            Controls = null;
        }
    }
}
