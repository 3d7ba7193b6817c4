/*
 * Declares event consumer contracts: a non-generic base holding an integer Sort, and a generic
 * asynchronous message handler.
 */
using System.Threading.Tasks;
#pragma warning disable IDE1006 // 命名样式
namespace Cysano.NCubeUI.Events
{
    public interface IConsumerBase
    {
        public int Sort { get; set; }
    }

    public interface IConsumer<T> : IConsumerBase
    {
        Task HandleEventAsync(T eventMessage);
    }
}
