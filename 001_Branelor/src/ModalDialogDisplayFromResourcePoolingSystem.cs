/*
 * Builds a fixed pool of modal dialogs in Init and hands out a hidden one of the requested kind
 * whenever a dialog is shown. Init creates poolSize single-button and poolSize double-button
 * dialogs from their resource names, hides each one, parents it under one container entity and
 * adds it to a single list. Each Show method asks GetDialog for the first hidden dialog of its
 * interface type; if none is free an error is logged and the request is dropped. No dialogs are
 * created after Init, so each kind is limited to poolSize dialogs open at once.
 */
using System.Collections.Generic;

namespace Branelor
{
    namespace UI
    {
        public class ModalDialogDisplayFromResourcePoolingSystem : BaseSystem, IModalDialogDisplaySystem
        {
            IEntitySystem entitySystem;
            string singleButtonDialogResource;
            string doubleButtonDialogResource;

            Entity parent;
            /// <summary>
            /// Holds both kinds: the first poolSize entries are single-button dialogs and the rest
            /// are double-button.
            /// </summary>
            List<IModalDialog> dialogs = new List<IModalDialog>();
            /// <summary>
            /// The constructor argument always replaces this default; zero or a negative value
            /// leaves the pool empty, so every show request logs an error.
            /// </summary>
            int poolSize = 3;

            public ModalDialogDisplayFromResourcePoolingSystem(IEntitySystem entitySystem, string singleButtonDialogResource, string doubleButtonDialogResource, int poolSize)
            {
                this.entitySystem = entitySystem;
                this.singleButtonDialogResource = singleButtonDialogResource;
                this.doubleButtonDialogResource = doubleButtonDialogResource;
                this.poolSize = poolSize;
            }

            public override void Init()
            {
                base.Init();

                parent = entitySystem.Create("ModalDialogs");

                for (int i = 0; i < poolSize; ++i)
                {
                    var dialog = entitySystem.CreateFromResource(singleButtonDialogResource);
                    var menu = api.uiSystem.GetMenu<IModalDialogSingleButton>(dialog);
                    // Each dialog starts hidden so that GetDialog treats it as free.
                    menu.Show(false);
                    dialogs.Add(menu);
                    api.transformSystem.SetParent(dialog, parent);
                }

                for (int i = 0; i < poolSize; ++i)
                {
                    var dialog = entitySystem.CreateFromResource(doubleButtonDialogResource);
                    var menu = api.uiSystem.GetMenu<IModalDialogDoubleButton>(dialog);
                    menu.Show(false);
                    dialogs.Add(menu);
                    api.transformSystem.SetParent(dialog, parent);
                }
            }

            T GetDialog<T>() where T : IModalDialog
            {
                for (int i = 0; i < dialogs.Count; ++i)
                {
                    // Free means not currently showing, and the type check picks the kind. For
                    // example, with poolSize 2 and both single-button dialogs open, the next
                    // single-button request finds nothing.
                    if (!dialogs[i].isShowing && dialogs[i] is T)
                    {
                        return (T)dialogs[i];
                    }
                }

                Logger.LogError("No available dialogs");
                // For these interface types default(T) is null, which the callers' ?. turns into
                // doing nothing.
                return default(T);
            }

            public void ShowSingleButtonDialog(string title, string message)
            {
                GetDialog<IModalDialogSingleButton>()?.Show(title, message);
            }

            public void ShowSingleButtonDialog(string title, string message, OnButtonPressed onFinished)
            {
                GetDialog<IModalDialogSingleButton>()?.Show(title, message, onFinished);
            }

            public void ShowDoubleButtonDialog(string title, string message, OnButtonPressed onConfirm)
            {
                GetDialog<IModalDialogDoubleButton>()?.Show(title, message, onConfirm);
            }

            public void ShowDoubleButtonDialog(string title, string message, OnButtonPressed onConfirm, OnButtonPressed onDeny)
            {
                GetDialog<IModalDialogDoubleButton>()?.Show(title, message, onConfirm, onDeny);
            }
        }
    }
}
