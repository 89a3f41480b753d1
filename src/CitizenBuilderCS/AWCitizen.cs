namespace CitizenBuilder {
	/* A citizen of the universe, as the SDK's AW_CITIZEN_* attributes hold it. */
	public sealed class AWCitizen
	{
		public int Number { get; set; }
		public string Name { get; set; }
		public string Password { get; set; }
		public string Email { get; set; }
		public bool Enabled { get; set; }
		/* Seconds since 1970 UTC, 0 for never. */
		public int Expiration { get; set; }
		public string Comment { get; set; }
	}
}
