using System.Threading;

namespace NL
{
    /// <summary>
    /// 标识神经网络当前状态
    /// </summary>
    enum State
    {
        /// <summary>
        /// 锁定状态：大部分的参数不允许编辑
        /// </summary>
        Lock,
        /// <summary>
        /// 解锁状态：可以编辑一些参数
        /// </summary>
        Unlock,
        /// <summary>
        /// 开始训练前
        /// </summary>
        BeforeTraining,
        /// <summary>
        /// 正在训练中
        /// </summary>
        WhenTraining,
        /// <summary>
        /// 正在训练中暂停
        /// </summary>
        WhenTrainingPause,
    }
}
