/*
 * A row of organizacao: its id, name and e-mail.
 */
namespace Fenbenix.SolviVel.DataAccess
{
    public class Organization
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
    }
}
