/*
 * Contract that the dynamically loaded factory type must implement for A4Engine.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    public interface IA4Factory
    {


        void Initialize();
        void Destroy();

        object GetA4Interface(string name);
    };
}
