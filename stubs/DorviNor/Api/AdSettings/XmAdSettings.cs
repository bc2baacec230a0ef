// Stand-in for the DorviNor ad SDK's targeting settings: it only keeps what is set.
namespace DorviNor.Api.AdSettings
{
	public class XmAdSettings
	{
		internal double latitude;
		internal double longitude;
		internal double accuracy;
		internal bool testing;
		internal string[] testDevices;
		internal int age;
		internal int birthDay;
		internal int birthMonth;
		internal int birthYear;
		internal XmGender gender;
		internal XmMaritalStatus maritalStatus;
		internal XmSexualOrientation sexualOrientation;
		internal string areaCode;
		internal string education;
		internal int income;
		internal string language;
		internal string keyWords;

		public void setLocation(double latitude, double longitude, double accuracy)
		{
			this.latitude = latitude;
			this.longitude = longitude;
			this.accuracy = accuracy;
		}

		public void setTesting(bool testing)
		{
			this.testing = testing;
		}

		public void setTestDevices(string[] deviceIds)
		{
			testDevices = deviceIds;
		}

		public void setAge(int age)
		{
			this.age = age;
		}

		public void setDateOfBirth(int day, int month, int year)
		{
			birthDay = day;
			birthMonth = month;
			birthYear = year;
		}

		public void setGender(XmGender gender)
		{
			this.gender = gender;
		}

		public void setMartialStatus(XmMaritalStatus status)
		{
			maritalStatus = status;
		}

		public void setSexualOrientation(XmSexualOrientation orientation)
		{
			sexualOrientation = orientation;
		}

		public void setAreaCode(string areaCode)
		{
			this.areaCode = areaCode;
		}

		public void setEducation(string education)
		{
			this.education = education;
		}

		public void setIncome(int income)
		{
			this.income = income;
		}

		public void setLanguage(string language)
		{
			this.language = language;
		}

		public void setKeyWords(string keyWords)
		{
			this.keyWords = keyWords;
		}
	}
}
