/*
 * Selects, builds and runs an analyzer for a command type. The constructor stores a required
 * collector and registers one analyzer type for each supported command in an ordered table.
 * GetResult looks up the type, falling back to AnalyzeUnknown, creates a fresh instance with the
 * collector as its only constructor argument, runs it and returns it as an analysis result.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement {
    internal sealed class RequestAnalyze {

        public RequestAnalyze(ICollectorResult collector_) {
            if (collector_ == null) {
                throw new ArgumentNullException("collector_");
            }
            _collector = collector_;

            InitializeProperties();
        }

        private void InitializeProperties() {
            _analyzers.Clear();

            AddAnalyzer(ECommandType.ReadOut, (typeof(AnalyzeReadDeviceData)));
            AddAnalyzer(ECommandType.Configuring, (typeof(AnalyzeConfigureDevice)));
            AddAnalyzer(ECommandType.MultiConfiguring, (typeof(AnalyzeCloneDevice)));
            AddAnalyzer(ECommandType.ClearErrors, (typeof(AnalyzeClearErrors)));
            AddAnalyzer(ECommandType.SetToDefault, (typeof(AnalyzeSetToDefault)));
            AddAnalyzer(ECommandType.SendRadioTelegrams, (typeof(AnalyzeSendRadioTelegrams)));
        }


        private void AddAnalyzer(ECommandType cmdType_, Type typeOfAnalyzer_) {
            // Unknown and null types are skipped without an error; registering the same command
            // twice would make OrderedDictionary.Add throw ArgumentException.
            if ((cmdType_ != ECommandType.Unknown) && (typeOfAnalyzer_ != null)) {
                _analyzers.Add(cmdType_, typeOfAnalyzer_);
            }
        }

        internal IAnalyzeResult GetResult(ECommandType cmdType_) {
            var analyzer = GetAnalyzerFromList(cmdType_);
            analyzer.RunAnalyze();

            // The as cast yields null rather than an exception when the analyzer does not
            // implement IAnalyzeResult, so callers must handle a null result.
            return analyzer as IAnalyzeResult;
        }

        private IAnalyzeBase GetAnalyzerFromList(ECommandType cmdType_) {
            var type = GetAnalyzerTypeFromList(cmdType_);
            var obj = CreateObjectFromType(type);

            var castObject = obj as IAnalyzeBase;
            if (castObject == null) {
                throw new InvalidCastException("Can't cast object into expected interface.");
            }

            return castObject;
        }

        private Type GetAnalyzerTypeFromList(ECommandType cmdType_) {

            // A linear scan using boxed Equals; an enum value only equals a value of the same enum
            // type and number. So ECommandType.ClearErrors finds AnalyzeClearErrors, while an
            // unregistered type returns AnalyzeUnknown.
            foreach (DictionaryEntry de in _analyzers) {
                if (de.Key.Equals(cmdType_)) {
                    var type = de.Value as Type;
                    if (type != null) {
                        return type;
                    }
                }
            }
            return typeof (AnalyzeUnknown);
        }

        private object CreateObjectFromType(Type analyzerType_) {
            try {
                // NonPublic lets internal or private constructors be used, but each analyzer must
                // accept the collector as its single argument; otherwise the
                // MissingMethodException that follows is wrapped below.
                var obj = Activator.CreateInstance(analyzerType_
                                                   , BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance
                                                   , null, new object[] {_collector}, (CultureInfo) null);
                return obj;
            } catch (System.Exception ex) {
                throw new InvalidOperationException("Can't create object from given type!", ex);
            }
        }


        private readonly ICollectorResult _collector;
        private readonly IDictionary _analyzers = new OrderedDictionary();
    }
}
