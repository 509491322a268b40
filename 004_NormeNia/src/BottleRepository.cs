using ValbetorObjectModel;

namespace NormeNia
{
    public partial class BottleRepository : IBottleRepository
    {
    }
}
