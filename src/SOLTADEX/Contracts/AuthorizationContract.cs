namespace SOLTADEX.Contracts
{
    /// <summary>
    /// The parameterless constructor leaves Authorization null until it is assigned.
    /// </summary>
    public class AuthorizationContract
    {
         Authorization authorization;
         public AuthorizationContract() 
         {
             authorization = null;
         }
         public AuthorizationContract(Authorization _authorization) 
         {
             authorization = _authorization;
         }

         public Authorization Authorization
         {
             get { return authorization; }
             set { authorization = value; }
         }
    }
}
