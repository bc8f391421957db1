namespace FantAsta
{
	/// <summary>
	/// Auction state of a player; each value has three names, and the number is the one that
	/// Player.StatoInt stores.
	/// </summary>
	public enum TipoStato
	{
		NonTitolare = 0, Svincolato = 0, Libero = 0,
		Titolarissimo = 1, Acquisito = 1, Mio = 1,
		Titolare = 2, Arrivato = 2, AcquistatoDaAltri = 2,
		Ballottaggio = 3, In_Campo = 3, Vorrei = 3
	}

	public enum TipoStatist
	{
		anno13_14,
		anno14_15,
		annoincorso,
		Del
	}

	public enum TipoVersione
	{
		PlayStore
	}
}
