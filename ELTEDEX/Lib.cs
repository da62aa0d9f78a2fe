// UpDateFrom (003) imports this namespace; none of the types it uses is declared in it.
namespace ELTEDEX.Lib
{
}
