/*
 * Contract that saves an OrderQueue and returns an OrderQueue as its result.
 */
namespace Domain.Orders
{
    public interface IOrderRepository
    {
        OrderQueue OrderSave(OrderQueue orderQueue);
    }
}
