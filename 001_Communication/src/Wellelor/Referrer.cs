namespace Communication.Wellelor
{
public enum Referrer
	{
		/// <summary>
		/// Sign-up origin of the account.
		/// </summary>
		Cyrodor,
		//Users may sign up for SMC for free through Apple's AppStore see NNI-2454 for details
		SMC
	}
}
