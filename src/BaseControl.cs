using System.Windows.Forms;

namespace NL
{
    /// <summary>
    /// Base of the lab's tab controls. The form calls each state method on all of them; the base
    /// does nothing, and each control overrides the states that concern it.
    /// </summary>
    public class BaseControl : UserControl
    {
        public NeuroLabForm NeuroLabForm { get; private set; }

        public virtual void Initialize(NeuroLabForm frmNL)
        {
            NeuroLabForm = frmNL;
        }

        public virtual void SetEnabledWhenLock(bool enabled)
        {
        }

        public virtual void SetEnabledWhenTraining()
        {
        }

        public virtual void SetEnabledWhenTrainingPause()
        {
        }

        public virtual void SetEnabledBeforeTraining()
        {
        }

        public virtual void Clear()
        {
        }

        public virtual void BeforeClose()
        {
        }
    }
}
