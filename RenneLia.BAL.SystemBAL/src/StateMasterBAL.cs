/*
 * Reads and maintains states, each belonging to a country, and copies rows into StateEntity
 * objects that also carry the owning country's name. Every public method opens its own
 * InitDataEntity scope. AddUpdateState first calls IsDuplicateState, which opens and closes its
 * own scope, and only then opens the scope that writes, so the check and the write run in separate
 * scopes. Names and codes must be unique within a country but may repeat across countries.
 */
namespace RenneLia.BAL.SystemBAL
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using RenneLia.BusinessLayer;
    using RenneLia.CommonEntities;
    public class StateMasterBAL : SystemBaseClass
    {
        #region construtor

        /// <summary>
        /// Only forwards the user, business and year ids to SystemBaseClass.
        /// </summary>
        public StateMasterBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }
        #endregion
        #region accessors
        /// <summary>
        /// Gets the state entity by countryid.
        /// </summary>
        /// <param name="countryId">The country id.</param>
        public ReadOnlyCollection<StateEntity> GetStates(short countryId)
        {
            using (this.InitDataEntity())
            {
                // StateCountryName comes from a country subquery for each state and is null when
                // no country matches. Every row here shares one country, so the list ends up
                // ordered by state name.
                return new ReadOnlyCollection<StateEntity>(this.DataEntity.States.Where(w => w.CountryId == countryId).Select
                                    (s => new StateEntity
                                     {
                                         Code = s.Code,
                                         CountryId = s.CountryId,
                                         StateId = s.StateId,
                                         StateName = s.StateName,
                                         StateCountryName = this.DataEntity.Countries.Where(c => c.CountryId == s.CountryId).Select(c => c.CountryName).FirstOrDefault()
                                     }).OrderBy(o => o.StateCountryName).ThenBy(o => o.StateName).ToList());
            }
        }
        /// <summary>
        /// Gets the states.
        /// </summary>
        public ReadOnlyCollection<StateEntity> GetStates()
        {
            using (this.InitDataEntity())
            {
                // Lists the states of all countries, grouped by country name and then ordered by
                // state name within each country. A state with no matching country gets a null
                // country name and is still listed.
                return new ReadOnlyCollection<StateEntity>(this.DataEntity.States.Select
                                    (s => new StateEntity
                                    {
                                        Code = s.Code,
                                        CountryId = s.CountryId,
                                        StateId = s.StateId,
                                        StateName = s.StateName,
                                        StateCountryName = this.DataEntity.Countries.Where(c => c.CountryId == s.CountryId).Select(c => c.CountryName).FirstOrDefault()
                                    }).OrderBy(o => o.StateCountryName).ThenBy(o => o.StateName).ToList());
            }
        }
        /// <summary>
        /// Gets the state entity by stateid.
        /// </summary>
        /// <param name="stateId">The state id.</param>
        public StateEntity GetState(int stateId)
        {
            using (this.InitDataEntity())
            {
                // Returns null when the id is unknown. The country name is filled the same way as
                // in the list methods.
                return this.DataEntity.States.Where(w => w.StateId == stateId).Select
                                (s => new StateEntity
                                {
                                    Code = s.Code,
                                    CountryId = s.CountryId,
                                    StateId = s.StateId,
                                    StateName = s.StateName,
                                    StateCountryName = this.DataEntity.Countries.Where(c => c.CountryId == s.CountryId).Select(c => c.CountryName).FirstOrDefault()
                                }).FirstOrDefault();

            }
        }
        /// <summary>
        /// Gets the state by name.
        /// </summary>
        /// <param name="stateName">Name of the state.</param>
        public StateEntity GetStateByName(string stateName)
        {
            using (this.InitDataEntity())
            {
                // Names are unique only within a country. A name used in two countries returns
                // whichever row comes first, because nothing is ordered before FirstOrDefault.
                return this.DataEntity.States.Where(w => w.StateName == stateName).Select
                                (s => new StateEntity
                                {
                                    Code = s.Code,
                                    CountryId = s.CountryId,
                                    StateId = s.StateId,
                                    StateName = s.StateName,
                                    StateCountryName = this.DataEntity.Countries.Where(c => c.CountryId == s.CountryId).Select(c => c.CountryName).FirstOrDefault()
                                }).FirstOrDefault();
            }
        }
        #endregion 
        #region manupulators
        /// <summary>
        /// Adds the state.
        /// </summary>
        /// <param name="stateEntity">The state entity.</param>
        public int AddUpdateState(StateEntity stateEntity)
        {
            var _state = default(DAL.SystemData.SystemEntities.State);
            // CountryId must have a value, because reading Value on an empty nullable throws
            // InvalidOperationException before any lookup. A duplicate throws, and nothing is
            // written.
            if (this.IsDuplicateState(stateEntity.Code, stateEntity.StateName,
                stateEntity.StateId, stateEntity.CountryId.Value))
            {
                throw new Exception("Duplicate state name/code");
            }
            using (this.InitDataEntity())
            {
                // Id 0 means insert. Any other id is treated as an update of that existing row.
                if (stateEntity.StateId == 0)
                {
                    // The new id is one past the current highest id, for example 121 when the
                    // highest is 120. An empty table starts the ids at 1.
                    var id = this.DataEntity.States.Max(m => (int?)m.StateId) ?? 0;

                    // Only the id is set here. The name, country and code are filled in below by
                    // the same lines that serve the update path.
                    _state = new DAL.SystemData.SystemEntities.State
                    {
                        StateId = id + 1
                    };
                    this.DataEntity.States.Add(_state);

                }
                else
                {
                    _state = this.DataEntity.States.Where(w => w.StateId == stateEntity.StateId).FirstOrDefault();
                }
                _state.StateName = stateEntity.StateName;
                _state.CountryId = stateEntity.CountryId;
                _state.Code = stateEntity.Code;
                this.SaveChanges(MethodBase.GetCurrentMethod());
                // Returns the stored id, for example the new 121 or the unchanged id of the
                // updated row.
                return _state.StateId;
            }
        }
        /// <summary>
        /// Determines whether [is duplicate state] [the specified state code].
        /// </summary>
        /// <param name="stateCode">The state code.</param>
        /// <param name="stateName">Name of the state.</param>
        /// <param name="stateId">The state id.</param>
        /// <param name="countryId">The country id.</param>
        /// <returns>
        /// 	<c>true</c> if [is duplicate state] [the specified state code]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDuplicateState(string stateCode, string stateName, int stateId, short countryId)
        {
            using (this.InitDataEntity())
            {
                // The state's own id is excluded, so saving a state again with its unchanged name
                // or code is not a duplicate. A new state passes 0, so any row in that country
                // with the same name or code counts. For example, state 12 named Alpha in country
                // 1 may be saved again as Alpha. A new Alpha in country 1 is rejected, while Alpha
                // in country 2 is allowed.
                return this.DataEntity.States.Where(w => w.StateId != stateId && w.CountryId == countryId &&
                    (w.StateName == stateName || w.Code == stateCode)).Any();
            }
        }
        /// <summary>
        /// Deletes the state by state id.
        /// </summary>
        /// <param name="stateId">The state id.</param>
        public bool DeleteState(int stateId)
        {
            using (this.InitDataEntity())
            {
                // An unknown id throws instead of returning false.
                if (this.DataEntity.States.Where(w => w.StateId == stateId).Any() == false)
                {
                    throw new Exception("Unable to delete state");
                }
                var state = this.DataEntity.States.Where(w => w.StateId == stateId).FirstOrDefault();
                if (state != null)
                {
                    // SaveChanges on the next line writes the removal.
                    this.DataEntity.States.Remove(state);
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion
    }
}
